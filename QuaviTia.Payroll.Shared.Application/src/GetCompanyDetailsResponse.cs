/*
 * Company details filled by GetCompanyDetailsHandler. The setters are internal, so only code in
 * this assembly can assign them.
 */
using MediatR;
using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.Shared.Application
{
    public class GetCompanyDetailsResponse : BaseResponse
    {
        public string CorporationTaxRef { get; internal set; }
        public string Sautref { get; internal set; }
        public string Econ { get; internal set; }
        public string CompanyName { get; internal set; }
    }
}
