/*
 * Result of the count request, with the number held in EmployeeAbsences.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class CountEmployeeAbsencesResponse : BaseResponse
    {
        public int EmployeeAbsences { get; set; }
    }
}
