/*
 * Annual access flag from the licencing service, which is false when the check failed.
 */
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetHasAnnualAccessResponse : BaseResponse
    {
        public bool HasAnnualAccess { get; set; }
        public GetHasAnnualAccessResponse() { }
    }
}
