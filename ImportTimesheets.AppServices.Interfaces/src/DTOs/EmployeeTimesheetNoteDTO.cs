/*
 * One dated note for a timesheet; EmployeeTimesheetDTO keeps a collection of these in NoteDetails,
 * beside its single Note string, and Date may be null.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System;
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class EmployeeTimesheetNoteDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Note { get; set; }

        public DateTime? Date { get; set; }
    }
}
