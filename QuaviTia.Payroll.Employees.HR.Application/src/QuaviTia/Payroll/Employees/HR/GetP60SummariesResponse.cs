/*
 * Response for a P60 summaries request, extending BaseResponse with a collection of P60 summary
 * details.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Employees.HR.Domain;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR
{
    public class GetP60SummariesResponse : BaseResponse
    {
        public ICollection<P60SummaryDetails> P60s { get; set; }
    }
}
