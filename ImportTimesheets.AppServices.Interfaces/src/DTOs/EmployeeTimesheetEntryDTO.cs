/*
 * Pairs a server pay name with suggested payroll pay names and whole-number total hours; unlike
 * EmployeeTimesheetDTO, TotalHours here is an int, so fractions cannot be held.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class EmployeeTimesheetEntryDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string ServerPayName { get; set; }

        public string[] SuggestedPayrollPayNames { get; set; }

        public int TotalHours { get; set; }
    }
}
