/*
 * Response to uploading employments to the web service; adds nothing beyond BaseResponse.
 */
namespace QuaviTia.Payroll.ExportDocuments.Application.Responses
{
    using QuaviTia.Payroll.Application.Common;

    public class UploadEmploymentsToWebServiceResponse : BaseResponse
    {
    }
}
