/*
 * Holds one exception record: an int Instance and nullable notice, issue and exception type codes.
 * It also holds the employee's title, forename, surname and Ninumber as strings.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public class SgtblPveexceptions
    {
        public int Instance { get; set; }
        public int? NoticeType { get; set; }
        public string EmployeeTitle { get; set; }
        public string EmployeeForename { get; set; }
        public string EmployeeSurname { get; set; }
        public string EmployeeNinumber { get; set; }
        public int? IssueNumber { get; set; }
        public int? ExceptionType { get; set; }
    }
}
