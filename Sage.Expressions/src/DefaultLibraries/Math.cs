/*
 * Number functions: each Sum overload takes any number of arguments and gives zero when called
 * with none. Pow raises a value to a power through System.Math.Pow.
 */
using System.Linq;

namespace Sage.Expressions.DefaultLibraries
{
    /// <summary>
    /// Number functions.
    /// </summary>
    [FunctionLibrary]
    public static class Math
    {
        public static double Sum(params double[] values)
        {
            return values.Sum();
        }

        public static System.TimeSpan Sum(params System.TimeSpan[] values)
        {
            return values.Aggregate(System.TimeSpan.Zero, (total, value) => total + value);
        }

        public static double Pow(double value, double power)
        {
            return System.Math.Pow(value, power);
        }
    }
}
