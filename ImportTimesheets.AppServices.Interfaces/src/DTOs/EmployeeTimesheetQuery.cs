/*
 * Query passed to IImportTimesheetOperations.GetTimesheetsForEmployees: an optional date range
 * from Start to End and the employee references whose timesheets are wanted.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System;
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class EmployeeTimesheetQuery : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public DateTime? Start { get; set; }

        public DateTime? End { get; set; }

        public List<int> EmployeeReferences { get; set; }
    }
}
