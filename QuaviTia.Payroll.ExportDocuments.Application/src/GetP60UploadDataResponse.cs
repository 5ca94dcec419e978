/*
 * Response carrying online P60 records for upload; P60s starts as an empty list and is null only
 * if set so.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;

namespace QuaviTia.Payroll.ExportDocuments.Application
{
    public class GetP60UploadDataResponse : BaseResponse
    {
        public GetP60UploadDataResponse()
        {
            P60s = new List<OnlineP60>();
        }
        public ICollection<OnlineP60> P60s { get; set; }
    }
}
