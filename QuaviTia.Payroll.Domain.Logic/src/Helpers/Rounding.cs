/*
 * Rounds a nullable double to two decimal places, with halves going away from zero, then converts
 * it to a nullable decimal; null stays null.
 */
using System;

namespace QuaviTia.Payroll.Domain.Logic.Helpers
{
    public static class Rounding
    {
        public static decimal? RoundDecimal(this double? value)
        {
            if (value != null)
            {
                value = Math.Round(value.Value, 2, MidpointRounding.AwayFromZero);
            }
            return (decimal?) value;
        }
    }
}
