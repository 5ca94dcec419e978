/*
 * Result of GetTimesheetsForEmployees: employees' timesheets plus current process date, tax month
 * and tax week, all non-nullable here, unlike CompanyDto's; tax month is an int, tax week a short.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System;
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class EmployeeTimesheetsResults : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public ICollection<EmployeeTimesheetDTO> Employees { get; set; }

        public DateTime CurrentProcessDate { get; set; }

        public int CurrentTaxMonth { get; set; }

        public short CurrentTaxWeek { get; set; }
    }
}
