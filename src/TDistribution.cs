using MathNet.Numerics.Distributions;

namespace ttest_rel_CI
{
    // Student's t distribution; Form1 sets DegreesOfFreedom on the type before each InverseCdf.
    public static class TDistribution
    {
        public static int DegreesOfFreedom;

        public static double InverseCdf(double p)
        {
            return StudentT.InvCDF(0.0, 1.0, DegreesOfFreedom, p);
        }
    }
}
