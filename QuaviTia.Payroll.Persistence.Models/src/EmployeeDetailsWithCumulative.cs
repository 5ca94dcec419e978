/*
 * Pairs one employee's details record with its cumulative record so both can be passed around as a
 * single value.
 */
namespace QuaviTia.Payroll.Persistence.Models
{
    public class EmployeeDetailsWithCumulative
    {
        public SgtblEmployeeDetails Details { get; set; }
        public SgtblEmployeeCumulative Cumulative { get; set; }  
    }
}
