/*
 * Response with no members beyond the inherited BaseResponse fields.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UploadAllDataResponse : BaseResponse
    {
    }
}
