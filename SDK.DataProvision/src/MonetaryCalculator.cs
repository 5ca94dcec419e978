/*
 * Rounds money amounts to whole pounds or pennies and compares them. The double overloads first
 * pass through ConvertWithCap, which clamps huge or infinite doubles to decimal.MaxValue or
 * MinValue instead of letting the conversion overflow.
 */
using System;

namespace SDK.DataProvision
{
    public static class MonetaryCalculator
    {
        private static readonly double MaxDecimalAsDouble = (double)decimal.MaxValue, 
                                       MinDecimalAsDouble = (double)decimal.MinValue;
        public static string ToNearestWholePoundString(decimal amount)
        {
            // Decimal.Round with no mode rounds half to even, so 2.5 gives 2 and 3.5 gives 4,
            // unlike the away-from-zero rounding used elsewhere.
            return Decimal.Round(amount).ToString();
        }

        public static decimal ToNearestWholePound(double amount)
        {
            // Formatting with "0.00" and parsing it back yields a value with two decimal places.
            // For example, 2.5 rounds to 3 and returns 3.00.
            return
                Decimal.Parse(Decimal.Round(ConvertWithCap(amount), 0, MidpointRounding.AwayFromZero).ToString("0.00"));
        }

        public static decimal? ToNearestPenny(decimal? amount)
        {
            if (amount != null)
            {
                return Decimal.Parse(ToNearestPennyString(amount));
            }
            return null;
        }

        public static decimal ToNearestPenny(decimal amount)
        {
            return Decimal.Parse(Decimal.Round(amount, 2, MidpointRounding.AwayFromZero).ToString("0.00"));
        }

        public static decimal ToNearestPenny(double amount)
        {
            return ToNearestPenny(ConvertWithCap(amount));
        }

        public static double ToNearestPenny(String amount)
        {
            // Null or empty text gives 0, and Math.Round on a double rounds half to even.
            return !string.IsNullOrEmpty(amount) ? Math.Round(Convert.ToDouble(amount), 2) : 0.00;
        }

        public static String ToNearestPennyString(double amount)
        {
            return (Math.Round(amount, 2)).ToString("0.00");
        }

        public static String ToNearestPennyString(decimal? amount)
        {
            if (amount.HasValue)
            {
                return decimal.Round(amount.Value, 2, MidpointRounding.AwayFromZero).ToString("0.00");
            }
            return string.Empty;
        }

        public static bool EqualToNearestPenny(double amount1, double amount2)
        {
            // Each double is converted to decimal and rounded half away from zero before the
            // comparison, so 1.004 and 0.996 both become 1.00 and are equal.
            return ToNearestPenny(amount1) == ToNearestPenny(amount2);
        }

        public static bool AtLeastAPenny(decimal value)
        {
            return ToNearestPenny(value) >= 0.01M;
        }

        public static bool AtLeastAPound(decimal value)
        {
            // 0.5 rounds up to 1, so it counts as a pound.
            return Decimal.Round(value, 0,
                                 MidpointRounding.AwayFromZero) >= 1.0M;
        }

        public static bool IsNonNegative(decimal value)
        {
            return value >= 0.0M;
        }

        public static bool AreEqual(decimal? amount1, decimal? amount2)
        {
            // A null amount equals one that rounds to zero, in either order. Otherwise both
            // rounded values must match, and two nulls also match.
            if (ToNearestPenny(amount1) == 0.0M && ToNearestPenny(amount2) == null)
            {
                return true;
            }

            if (ToNearestPenny(amount1) == null && ToNearestPenny(amount2) == 0.0M)
            {
                return true;
            }

            return ToNearestPenny(amount1) == ToNearestPenny(amount2);
        }

        private static decimal ConvertWithCap(double amount)
        {
            if (amount >= MaxDecimalAsDouble)
            {
                return decimal.MaxValue;
            }
            if (amount <= MinDecimalAsDouble)
            {
                return decimal.MinValue;
            }
            return Convert.ToDecimal(amount);
        }
    }
}
