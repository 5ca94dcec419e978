/*
 * Response for a consent change; it adds nothing to the base success flag and messages.
 */
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Domain.Core.Model.DataConsent;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Application.DataConsent
{
    [ExcludeFromCodeCoverage]
    public class AmendConsentResponse : BaseResponse
    {
       
    }
}
