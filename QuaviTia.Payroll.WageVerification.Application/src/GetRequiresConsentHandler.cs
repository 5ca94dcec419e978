/*
 * Decides whether the consent prompt should be shown to the current user. Demo databases and users
 * without the online wage verification right never see it. Otherwise the answer depends on the
 * company's consent status and reminder date from watermark data.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model.Enums;
using QuaviTia.Payroll.Domain.Logic.UseCases.AccessRights.Queries;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class GetRequiresConsentHandler : IRequestHandler<GetRequiresConsentRequest, GetRequiresConsentResponse>
    {
        private readonly ISessionSettings _settings;
        private readonly GetAccessRightsQuery _getAccessRightsQuery;
        private readonly GetWatermarkCompanyQuery _watermarkCompanyQuery;

        public GetRequiresConsentHandler(ISessionSettings settings, GetAccessRightsQuery getAccessRightsQuery, GetWatermarkCompanyQuery watermarkCompanyQuery)
        {
            _settings = settings;
            _getAccessRightsQuery = getAccessRightsQuery;
            _watermarkCompanyQuery = watermarkCompanyQuery;
        }

        public Task<GetRequiresConsentResponse> Handle(GetRequiresConsentRequest request, CancellationToken cancellationToken)
        {
            var response = new GetRequiresConsentResponse();
            try
            {
                // IsDemoData is checked first, so the access-rights query does not run for demo
                // data.
                if (WageVerificationHelpers.IsDemoData(_settings.DatabasePath) || !HasAccessRights(_settings.CurrentUser.Reference))
                {
                    response.RequiresConsent = false;
                }
                else
                {
                    response.RequiresConsent = ShouldShowConsent();
                }
                // Succeeded shows only that the checks ran; the answer itself is in
                // RequiresConsent.
                response.Succeeded = true;
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                response.Messages?.Add(ex.Message);
            }

            return Task.FromResult(response);
        }

        /// <summary>
        /// Same access-right check that GetHasAccessRightsHandler makes.
        /// </summary>
        private bool HasAccessRights(short userReference)
        {
            return _getAccessRightsQuery.WithUserReference(userReference).WithAccessRight(AccessRightType.RUN_PAY_ONLINE_WAGE_VERIFICATION).Execute().Count > 0;
        }

        private bool ShouldShowConsent()
        {
            var company = _watermarkCompanyQuery.Execute();
            // Only ConsentRequired and EmployerPending can prompt; any other status returns false.
            if (company.ConsentStatus == (short)WageVerificationConsentType.ConsentRequired || company.ConsentStatus == (short)WageVerificationConsentType.EmployerPending)
            {
                // Dates are compared without their time. A reminder set for today or earlier, or
                // no reminder, prompts now, while one set for tomorrow waits. DateTime.Now makes
                // this local time.
                if (company.ConsentReminder == null || company.ConsentReminder.Value.Date <= DateTime.Now.Date)
                {
                    return true;
                }
            } 

            return false;
        }
    }
}
