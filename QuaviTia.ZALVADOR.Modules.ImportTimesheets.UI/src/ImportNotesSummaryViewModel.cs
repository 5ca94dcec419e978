/*
 * Shows the notes held for one imported employee: a header naming the employee, the employee's
 * note text, and a list of dated note entries copied from the wrapper's DTO. Initialise takes the
 * employee wrapper as its argument. Any other argument type leaves Employee unset, and then the
 * header and notes fall back to placeholder text.
 */
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using ImportTimesheets.UI.Wrappers;
using System;
using System.Collections.Generic;

namespace ImportTimesheets.UI
{
    public class ImportNotesSummaryViewModel : PersistingViewModel
    {
        #region constructor
        public ImportNotesSummaryViewModel(INavigationService ns)
               : base(ns)
        { }
        #endregion

        #region properties
        public ImportTimesheetsWrapper Employee { get; set; }

        public class NoteDisplay
        {
            public DateTime? Date { get; set; }

            public String Note { get; set; }
        }
        public List<NoteDisplay> NoteDetail { get; set; }

        public String Header
        {
            get
            {
                if (this.Employee == null)
                    return "Notes Header";

                return $"Notes for {this.Employee.Forename} {this.Employee.Surname}";
            }
        }

        public String Notes
        {
            get
            {
                if (this.Employee == null)
                    return "Notes";

                return this.Employee.Note;
            }
        }
        #endregion

        #region methods
        public override void Initialise<A>(IView view, A args)
        {
            // NoteDetail is rebuilt only when the DTO has at least one note. Otherwise it is left
            // as it was, which is null on a new instance.
            if (args != null && args is ImportTimesheetsWrapper)
            {
                this.Employee = args as ImportTimesheetsWrapper;

                if (this.Employee.DTO != null && this.Employee.DTO.NoteDetails != null && this.Employee.DTO.NoteDetails.Count > 0)
                {
                    this.NoteDetail = new List<NoteDisplay>();

                    foreach (var note in this.Employee.DTO.NoteDetails)
                    {
                        this.NoteDetail.Add(new NoteDisplay { Date = note.Date, Note = note.Note });
                    }
                }
            }
        }
        #endregion
    }
}
