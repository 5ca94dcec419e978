/*
 * Declares the auth-service controller contract: a captcha URL requested with an account and
 * serial number, organisation registration, and reads of the watermark company and a token.
 */
using System.Threading.Tasks;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.WageVerification.Presentation
{
    public interface IAuthServiceController : IBaseController
    {
        IResult<System.Uri> GetSTSCaptchaUrl(string accountNumber, string serialNumber);

        Task<IResult> RegisterOrganisationAsync(string pendingOrgId, string accountNumber, string companyUuid);

        IResult<WatermarkCompanyDto> GetWatermarkCompany();

        IResult<string> GetToken();
    }
}
