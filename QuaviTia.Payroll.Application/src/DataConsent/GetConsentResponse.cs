/*
 * Response carrying the current consent settings in DataConsent, alongside the base success flag
 * and messages.
 */
using System.Diagnostics.CodeAnalysis;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model.DataConsent;

namespace QuaviTia.Payroll.Application.DataConsent
{
    [ExcludeFromCodeCoverage]
    public class GetConsentResponse : BaseResponse
    {
        public DataConsentSettings DataConsent { get; set; }
    }
}
