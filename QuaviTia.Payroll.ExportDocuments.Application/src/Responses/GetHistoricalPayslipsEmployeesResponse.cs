/*
 * Response listing employee details for historical payslips; Employees has no default value, so it
 * starts null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetHistoricalPayslipsEmployeesResponse : BaseResponse
    {
        public ICollection<HistoricalPayslipsEmployeeDetails> Employees { get; set; }
    }
}
