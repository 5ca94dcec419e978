/*
 * Result carrying the payroll absences found for one employee.
 */
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Application.Common;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Absence.Application.Responses
{
    public class GetPayrollEmployeeAbsencesResponse : BaseResponse
    {
        public GetPayrollEmployeeAbsencesResponse()
        {
            // Starts empty, so an unfilled response still returns a list rather than null; only
            // this assembly can reassign it.
            PayrollEmployeeAbsences = new List<PayrollEmployeeAbsence>();
        }

        public IList<PayrollEmployeeAbsence> PayrollEmployeeAbsences { get; internal set; }
    }
}
