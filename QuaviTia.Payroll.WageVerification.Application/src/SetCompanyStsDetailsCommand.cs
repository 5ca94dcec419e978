/*
 * Stores the STS organisation id, company id and signing key on the watermark company record for
 * the session's company, creating that record when none exists. Execute returns the repository's
 * update result. When an exception is thrown it logs it and returns false; the repository is
 * closed in finally either way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    [ExcludeFromCodeCoverage]
    public class SetCompanyStsDetailsCommand : WatermarkUseCase, IBaseCommand
    {
        private readonly ILogger _logger;

        /// <summary>
        /// Chains to the logging constructor with a null logger, which becomes NullLogger.Instance.
        /// </summary>
        public SetCompanyStsDetailsCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository)
            : this(
                settings,
                watermarkRepository,
                null
            )
        {
        }

        public SetCompanyStsDetailsCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository, ILogger<SetCompanyStsDetailsCommand> logger)
            : base(settings, watermarkRepository)
        {
            // The cast lets ?? choose between the generic ILogger<T> and the non-generic
            // NullLogger.Instance.
            _logger = (ILogger)logger ?? NullLogger.Instance;
        }

        public virtual bool Execute(string stsOrganisationId, string stsCompanyId, string stsSigningKey)
        {
            try
            {
                // The log message does not include the STS values themselves.
                _logger.LogInformation("Persisting STS details for company");

                var wvRepo = OpenWatermarkRepository();

                var watermarkCompany = wvRepo.GetOrCreateCompany(SessionSettings.CompanyId);

                watermarkCompany.STSOrganisationId = stsOrganisationId;
                watermarkCompany.STSCompanyId = stsCompanyId;
                watermarkCompany.STSSigningKey = stsSigningKey;

                var updateResult = wvRepo.UpdateCompany(watermarkCompany);

                return updateResult;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed to persist STS details");
            }
            finally
            {
                CloseWatermarkRepository();
            }

            return false;
        }
    }
}
