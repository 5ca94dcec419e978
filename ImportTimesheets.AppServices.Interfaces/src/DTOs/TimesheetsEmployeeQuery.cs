/*
 * Filter for IEmployeeOperations.GetTimesheetEmployees: which leaver, on-hold and on-holiday
 * employees to include, an optional date range, chosen employee references, and whether service
 * details are wanted.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System;
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class TimesheetsEmployeeQuery : IDTO
    {
        public TimesheetsEmployeeQuery()
        {
            // Only IncludeServiceDetails starts true; every other Include flag keeps the bool
            // default false, so a new query leaves those flags off until set.
            this.IncludeServiceDetails = true;
        }

        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public bool IncludeHistoricalLeavers { get; set; }

        public bool IncludeCurrentYearLeavers { get; set; }

        public bool IncludeOnHold { get; set; }

        public bool IncludeOnHoliday { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? End { get; set; }

        public ICollection<int> EmployeeReferences { get; set; }

        public bool IncludeServiceDetails { get; set; }
    }
}
