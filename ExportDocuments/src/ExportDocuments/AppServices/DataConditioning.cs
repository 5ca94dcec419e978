/*
 * Null-preserving rounding helpers for nullable doubles: the Round overloads return double and use
 * Math.Round's default round-half-to-even rule, while RoundDecimal rounds half away from zero and
 * then converts to decimal.
 */
using System;

namespace ExportDocuments.AppServices
{
    public static class DataConditioning
    {

        internal static double? Round(this double? value)
        {
            if (value.HasValue)
            {
                value = Math.Round(value.Value, 2);
            }
            return value;
        }

        internal static double? Round(this double? value, int places)
        {
            if (value.HasValue)
            {
                value = Math.Round(value.Value, places);
            }
            return value;
        }

        /// <summary>
        /// Midpoints go away from zero, so 0.125 becomes 0.13 where Round would give 0.12; the cast
        /// to decimal keeps null as null.
        /// </summary>
        internal static decimal? RoundDecimal(this double? value)
        {
            if (value.HasValue)
            {
                value = Math.Round(value.Value, 2, MidpointRounding.AwayFromZero);
            }
            return (decimal?) value;
        }

        internal static decimal? RoundDecimal(this double? value, int significantNumbers)
        {
            if (value.HasValue)
            {
                value = Math.Round(value.Value, significantNumbers, MidpointRounding.AwayFromZero);
            }
            return (decimal?)value;
        }
    }
}
