/*
 * Carries an employee's reference, payroll ID, full name and timesheets email for the upload list;
 * these are plain auto-properties, so changing them raises no property-change notification.
 */
using ImportTimesheets.AppServices.Interfaces.DTOs;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace ImportTimesheets.UI.Wrappers
{
    public class UploadTimesheetsEmployeeWrapper : SelectableWrapperBase<TimesheetsEmployeeDTO>
    {
        public UploadTimesheetsEmployeeWrapper(TimesheetsEmployeeDTO dto) 
            : base(dto)
        {
           
        }

        public int Reference { get; set; }

        public string PayrollID { get; set; }

        public string FullName { get; set; }

        public string TimesheetsEmail { get; set; }
    }
}
