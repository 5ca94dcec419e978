/*
 * Input to IImportTimesheetOperations.ImportTimesheetsForEmployees: a nullable process period and
 * the employees to import, each an ImportTimesheetsEmployeeDTO holding its payments.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System;
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class ImportTimesheetsDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public DateTime? ProcessPeriod { get; set; }

        public ICollection<ImportTimesheetsEmployeeDTO> Employees { get; set; }
    }
}
