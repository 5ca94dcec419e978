/*
 * Response of uploading P60s; P60s starts as a new OnlineP60s object rather than null.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;
    using QuaviTia.Payroll.ExportDocuments.Domain.Model;

    public class UploadP60sResponse : BaseResponse
    {
        public OnlineP60s P60s { get; set; } = new OnlineP60s();
    }
}
