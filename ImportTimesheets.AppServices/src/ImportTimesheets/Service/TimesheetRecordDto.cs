/*
 * Carries one imported timesheet entry: a pay type with optional hours and minutes.
 */
namespace ImportTimesheets.Service
{

    public class TimesheetRecordDto
    {
        public string PayTypeId { get; set; }
        public string PayTypeName { get; set; }
        public double? Hours { get; set; }
        public double? Minutes { get; set; }
    }
}
