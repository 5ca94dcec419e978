/*
 * Response carrying the int references of eligible people. Data starts as an empty list.
 */
using QuaviTia.Payroll.Application.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.Application
{
    public class GetEmployeesEligibleForAutoEnrolmentResponse : BaseResponse
    {
        public GetEmployeesEligibleForAutoEnrolmentResponse()
        {
            Data = new List<int>();
        }
        public List<int> Data { get; set; }
    }
}
