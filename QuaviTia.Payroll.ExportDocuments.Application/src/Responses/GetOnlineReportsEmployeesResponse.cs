/*
 * Response listing online reports employees; the Employee collection has no default and starts
 * null.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using System.Collections.Generic;

namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    public class GetOnlineReportsEmployeesResponse : BaseResponse
    {
        public ICollection<OnlineReportsEmployee> Employee { get; set; }
    }
}
