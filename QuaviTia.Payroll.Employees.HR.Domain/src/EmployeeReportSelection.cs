/*
 * Pairs an employee reference with a user reference, both as integers.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class EmployeeReportSelection
    {
        public int EmployeeReference { get; set; }
        public int UserReference { get; set; }
    }
}
