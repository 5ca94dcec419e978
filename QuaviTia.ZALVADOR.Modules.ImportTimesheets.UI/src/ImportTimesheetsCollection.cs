/*
 * Defines a message type pairing a server pay type with a pay element, and the observable
 * collection of timesheet wrappers used as a grid's rows.
 */
using Druid.MVVM.WPF.Wrappers;
using ImportTimesheets.AppServices.Interfaces.DTOs;
using ImportTimesheets.UI.Wrappers;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ImportTimesheets.UI
{
    public class SelectedPayElementChanged
    {
        public string ServerPayType { get; set; }

        public EmployeeTimesheetPayElementDTO PayElement { get; set; }
    }

    public class ImportTimesheetsCollection : ObservableCollection<ImportTimesheetsWrapper>
    {
        #region constructor

        public ImportTimesheetsCollection() : base()
        {
            //Default Constructor
        }

        /// <summary>
        /// GridViewModel uses this constructor when it creates the collection by reflection with
        /// the filtered items.
        /// </summary>
        public ImportTimesheetsCollection(IEnumerable<ImportTimesheetsWrapper> collection)
            : base(collection)
        {
            
        }

        #endregion
    }
}
