/*
 * Result of the P60 summaries query; P60s is left null whenever the handler fails before reading.
 */
namespace QuaviTia.Payroll.ExportDocuments
{
    #region

    using System.Collections.Generic;
    using QuaviTia.Payroll.Application.Common;
    using Domain.Model;

    #endregion

    public class GetP60SummariesResponse : BaseResponse
    {
        public ICollection<P60SummaryDetails> P60s { get; set; }
    }
}
