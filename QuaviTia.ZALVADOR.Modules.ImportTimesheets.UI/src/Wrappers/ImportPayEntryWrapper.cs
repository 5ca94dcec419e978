/*
 * Read-only view of one pay entry: its pay type, the pay element names and the timesheet hours,
 * each exposed straight from its backing field.
 */
using System.Collections.Generic;

namespace ImportTimesheets.UI.Wrappers
{
    public class ImportPayEntryWrapper
    {
        private string _payType;
        private ICollection<string> _payElement;
        public int  _timesheetHours;

        public string PayType { get { return _payType; } }
       
        public ICollection<string> PayElement { get { return _payElement; } }

        public int TimesheetHours { get { return _timesheetHours; } }
    }
}
