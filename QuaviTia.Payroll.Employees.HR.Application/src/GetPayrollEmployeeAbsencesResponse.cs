/*
 * Result holding an employee's payroll absences.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Application
{
    public class GetPayrollEmployeeAbsencesResponse : BaseResponse
    {
        public GetPayrollEmployeeAbsencesResponse()
        {
            PayrollEmployeeAbsences = new List<PayrollEmployeeAbsence>();
        }

        /// <summary>
        /// The list starts empty, and only code in this assembly can replace it because the setter
        /// is internal.
        /// </summary>
        public IList<PayrollEmployeeAbsence> PayrollEmployeeAbsences { get; internal set; }
    }
}
