namespace QuaviTia.Payroll.Employees.HR.Persistence.ImportCache
{
    /// <summary>This class holds the configuration for the Export Repository</summary>
    public class HrImportCacheConfig : IHrImportCacheConfig
    {
        /// <summary>Initialises a new instance of the <see cref="HrImportCacheConfig" />.</summary>
        /// <param name="databaseLocation">The location of the database to write to</param>
        /// <param name="securityClearance">The current users security clearance</param>
        /// <param name="accessLower">Access to upper than lower level or equal</param>
        /// <param name="accessWeekly">Weekly access</param>
        /// <param name="accessFort">Fortnightly access</param>
        /// <param name="accessFour">4-Weekly access</param>
        /// <param name="accessMonthly">Monthly access</param>
        /// <param name="accessAnnually">Annual access</param>
        public HrImportCacheConfig(
            string databaseLocation,
            int? securityClearance = 9,
            bool accessLower = true,
            bool accessWeekly = true,
            bool accessFort = true,
            bool accessFour = true,
            bool accessMonthly = true,
            bool accessAnnually = true)
        {
            // No check is made here: a null or empty location and any clearance value, including
            // null, are stored exactly as passed.
            this.DatabaseLocation = databaseLocation;
            // Defaults to 9 when the caller omits it; passing null explicitly keeps null rather
            // than falling back to 9.
            this.SecurityClearance = securityClearance;
            this.AccessLower = accessLower;
            this.AccessWeekly = accessWeekly;
            this.AccessFort = accessFort;
            this.AccessFour = accessFour;
            this.AccessMonthly = accessMonthly;
            this.AccessAnnually = accessAnnually;
        }

        /// <summary>
        /// Setters are private and only the constructor assigns them, so each instance keeps the
        /// values it was built with.
        /// </summary>
        public string DatabaseLocation
        {
            get;
            private set;
        }

        public int? SecurityClearance
        {
            get;
            private set;
        }

        /// <summary>
        /// All access flags default to true, so a caller that passes only the database location
        /// gets access to every pay frequency.
        /// </summary>
        public bool AccessLower
        {
            get;
            private set;
        }

        public bool AccessWeekly
        {
            get;
            private set;
        }

        public bool AccessFort
        {
            get;
            private set;
        }

        public bool AccessFour
        {
            get;
            private set;
        }

        public bool AccessMonthly
        {
            get;
            private set;
        }

        public bool AccessAnnually
        {
            get;
            private set;
        }
    }
}
