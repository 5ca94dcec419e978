/*
 * Sets the company's wage verification consent status in the watermark store and mirrors it into
 * the payroll company details. Execute gets or creates the watermark company for the session's
 * CompanyId, stores the status, stamps today's date when the status is the Consent value, and
 * saves. Only if that save succeeds does it copy the status onto the payroll company details and
 * report the change to analytics. Any exception is swallowed and yields false, and the repository
 * is closed in finally.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Domain;
using QuaviTia.Payroll.WageVerification.Domain;
using QuaviTia.Services.Analytics.Interfaces;
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.WageVerification.Application
{
    [ExcludeFromCodeCoverage]
    public class SetCompanyConsentCommand : WatermarkUseCase, IBaseCommand
    {
        private readonly UpdateCompanyDetailsCommand _updateCompanyDetailsCommand;
        private readonly GetCompanyDetailsQuery _getCompanyDetailsQuery;
        private readonly IAnalyticsService _analyticsService;

        public SetCompanyConsentCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository, GetCompanyDetailsQuery getCompanyDetailsQuery, UpdateCompanyDetailsCommand updateCompanyDetailsCommand, IAnalyticsService analyticsService)
            : base(settings, watermarkRepository)
        {
            _updateCompanyDetailsCommand = updateCompanyDetailsCommand;
            _getCompanyDetailsQuery = getCompanyDetailsQuery;
            _analyticsService = analyticsService;
        }

        public virtual bool Execute(short consentStatus)
        {
            try
            {
                var wvRepo = OpenWatermarkRepository();

                var watermarkCompany = wvRepo.GetOrCreateCompany(SessionSettings.CompanyId);

                watermarkCompany.ConsentStatus = consentStatus;
                // Any other status leaves an earlier DateConsentGiven in place.
                if (consentStatus == Convert.ToInt16(WageVerificationConsentType.Consent))
                {
                    watermarkCompany.DateConsentGiven = DateTimeProvider.Today;
                }

                var updateResult = wvRepo.UpdateCompany(watermarkCompany);
                if (updateResult)
                {
                    var payrollCompanyDetails = _getCompanyDetailsQuery.Execute();
                    payrollCompanyDetails.WageVerificationStatus = consentStatus;
                    _updateCompanyDetailsCommand.Execute(payrollCompanyDetails);
                    // The analytics flag is true only for the Consent value; every other status is
                    // reported as false.
                    _analyticsService.TrackWVConsentChanged(consentStatus == Convert.ToInt16(WageVerificationConsentType.Consent));
                    
                    return true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                CloseWatermarkRepository();
            }

            return false;
        }
    }
}
