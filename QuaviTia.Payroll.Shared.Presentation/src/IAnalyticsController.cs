/*
 * Contract for reporting wage verification events to analytics; both calls return void, giving
 * callers no result to check.
 */
using MediatR;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Application;

namespace QuaviTia.Payroll.Shared.Presentation
{
    public interface IAnalyticsController : IBaseController
    {
        void TrackCompanyWageVerificationErrors(string operation, string errorMessage);

        void TrackWageVerificationConsentSkipped();
    }
}
