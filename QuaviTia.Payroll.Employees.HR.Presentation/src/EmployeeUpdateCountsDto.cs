/*
 * Holds four integer counts for starters, leavers, updated employees and absence notifications,
 * all as plain settable properties.
 */
namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class EmployeeUpdateCountsDto
    {
        public int StartersCount { get; set; }
        public int LeaversCount { get; set; }
        public int UpdatedEmployeesCount { get; set; }
        public int AbsenceNotificationsCount { get; set; }
    }
}
