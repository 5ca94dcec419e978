/*
 * Result holding the number of distinct cached absence ids.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class CountEmployeeAbsencesResponse : BaseResponse
    {
        public int EmployeeAbsences { get; set; }
    }
}
