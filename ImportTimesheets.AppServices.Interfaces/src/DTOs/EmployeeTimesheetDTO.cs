/*
 * Describes one employee's timesheet as returned in EmployeeTimesheetsResults: names, reference,
 * hours, notes and pay elements. Children holds further EmployeeTimesheetDTO entries, so instances
 * can form a tree.
 */
namespace ImportTimesheets.AppServices.Interfaces.DTOs
{
    using System;
    using System.Collections.Generic;
    using SDK.API.Interfaces;

    public class EmployeeTimesheetDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }

        /// <inheritdoc/>
        public IClientIdentifier Parent { get; set; }

        /// <inheritdoc/>
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string Surname { get; set; }

        public string Forename { get; set; }

        public string UUID { get; set; }

        /// <summary>
        /// Nullable, so a missing date can be told apart from a real one.
        /// </summary>
        public DateTime? LastImportProcessDate { get; set; }

        public string Note { get; set; }

        public double TotalHours { get; set; }

        public double TimesheetHours { get; set; }

        public int Reference { get; set; }

        public ICollection<EmployeeTimesheetPayElementDTO> PayElement { get; set; }

        /// <summary>
        /// Set separately from PayElement; nothing in this class checks that it is one of that
        /// collection's items.
        /// </summary>
        public EmployeeTimesheetPayElementDTO SelectedPayElement { get; set; }

        public string PayType { get; set; }

        public string PayTypeId { get; set; }

        public ICollection<EmployeeTimesheetNoteDTO> NoteDetails { get; set; }

        public bool UpdatedInCurrentPayPeriod { get; set; }

        /// <summary>
        /// Children are the same type, so code that walks them must recurse through each level.
        /// </summary>
        public ICollection<EmployeeTimesheetDTO> Children { get; set; }
    }
}
