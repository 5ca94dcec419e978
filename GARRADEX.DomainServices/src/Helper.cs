/*
 * Reports whether a date is on or after the fixed change date, the day itself included, to choose
 * the newer contribution structure.
 */
using System;

namespace GARRADEX.DomainServices
{
    internal static class Helper
    {
        private static readonly DateTime __contributionStructureChange = new DateTime(2022, 10, 1);

        public static bool UseNewContributionStructure(DateTime date)
        {
            return date >= __contributionStructureChange;
        }
    }
}
