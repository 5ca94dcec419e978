/*
 * Describes one employee as handled by IEmployeeOperations: identity, contact addresses,
 * online-service flags, leaver, hold, holiday and service status, plus cost centre and department.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class TimesheetsEmployeeDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public int Reference { get; set; }

        public string PayrollId { get; set; }

        public string Title { get; set; }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string PersonalEmail { get; set; }

        public bool UseOnlineReports { get; set; }

        public string EmailAddress { get; set; }

        public bool UseOnlineTimesheets { get; set; }

        public bool IsCurrentYearLeaver { get; set; }

        public bool IsHistoricalLeaver { get; set; }

        public bool IsOnHold { get; set; }

        public bool IsOnHoliday { get; set; }

        public bool IsInService { get; set; }

        public string EmployeeUUID { get; set; }

        /// <summary>
        /// Recomputed on each read and joined with one space; string.Format turns a null into empty
        /// text, so Forename null and Surname "Smith" give " Smith".
        /// </summary>
        public string FullName => string.Format("{0} {1}", this.Forename, this.Surname);

        public CostCentreDTO CostCentre { get; set; }

        public DepartmentDTO Department { get; set; }
    }
}
