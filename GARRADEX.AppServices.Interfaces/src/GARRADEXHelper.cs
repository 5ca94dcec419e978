using System;

namespace GARRADEX.AppServices.Interfaces
{
    public static class GARRADEXHelper
    {

        //Tiered pensions changed dates used
        //New Style = 01/10/22 - 
        private readonly static DateTime __contributionStructureChange = new DateTime(2022, 10, 1);

        //Determines if the new structure to be used on a date
        public static bool UseNewContributionStructure(DateTime date)
        {
            // The switch date itself counts as new structure, so 1 Oct 2022 returns true and 30
            // Sep 2022 returns false; a time of day on the switch date also counts.
            return (date >= __contributionStructureChange).Equals(true);
        }

    }
}
