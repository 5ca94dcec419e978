/*
 * Brings payroll data in line with the consent status held in the watermark store, and records
 * when the sync ran and how long it took. Execute reads the stored watermark company and returns
 * true without doing anything when there is none. When its Uuid matches the session's CompanyId,
 * the payroll WageVerificationStatus is aligned to the watermark status. If that status is
 * Consent, employee consent records are also reconciled across both stores. When the Uuid belongs
 * to another company, the wage verification database is deleted instead. In both branches
 * LastSyncDate and LastSyncDuration are then saved. Exceptions are logged and give false, and the
 * repository is closed in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Domain;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    [ExcludeFromCodeCoverage]
    public class SynchroniseConsentDataCommand : WatermarkUseCase, IBaseCommand
    {
        private readonly UpdateCompanyDetailsCommand _updateCompanyDetailsCommand;
        private readonly GetCompanyDetailsQuery _getPayrollCompanyDetails;
        private readonly IWageVerificationEmployeeRepository _wageVerificationEmployeeRepository;
        private readonly EmployeeConsentSynchroniser _employeeConsentSynchroniser;
        private readonly ILogger _logger;

        /// <summary>
        /// Chains to the logging constructor with a null logger, which becomes NullLogger.Instance.
        /// </summary>
        public SynchroniseConsentDataCommand(
            ISessionSettings settings, 
            IWageVerificationWatermarkRepository watermarkRepository, 
            GetCompanyDetailsQuery getPayrollCompanyDetails,  
            UpdateCompanyDetailsCommand updateCompanyDetailsCommand, 
            IWageVerificationEmployeeRepository wageVerificationEmployeeRepository, 
            EmployeeConsentSynchroniser employeeConsentSynchroniser) 
        : this(
            settings, 
            watermarkRepository, 
            getPayrollCompanyDetails, 
            updateCompanyDetailsCommand, 
            wageVerificationEmployeeRepository, 
            employeeConsentSynchroniser, 
            null
        )
        {
        }

        public SynchroniseConsentDataCommand(
            ISessionSettings settings, 
            IWageVerificationWatermarkRepository watermarkRepository, 
            GetCompanyDetailsQuery getPayrollCompanyDetails,  
            UpdateCompanyDetailsCommand updateCompanyDetailsCommand, 
            IWageVerificationEmployeeRepository wageVerificationEmployeeRepository, 
            EmployeeConsentSynchroniser employeeConsentSynchroniser, 
            ILogger<SynchroniseConsentDataCommand> logger
        ) 
        : base(
            settings, 
            watermarkRepository
        )
        {
            _updateCompanyDetailsCommand = updateCompanyDetailsCommand;
            _getPayrollCompanyDetails = getPayrollCompanyDetails;
            _wageVerificationEmployeeRepository = wageVerificationEmployeeRepository;
            _employeeConsentSynchroniser = employeeConsentSynchroniser;
            _logger = (ILogger)logger ?? NullLogger.Instance;
        }

        public virtual bool Execute()
        {
            try
            {
                var wvRepo = OpenWatermarkRepository();

                var watermarkCompany = wvRepo.GetCompany();

                if(watermarkCompany != null)
                {
                    // The stopwatch times only the synchronise-or-delete branch, not the read
                    // before it or the final update.
                    var stopWatch = new Stopwatch();
                    stopWatch.Start();

                    if (watermarkCompany.Uuid == SessionSettings.CompanyId)
                    {
                        SynchroniseCompanyData(watermarkCompany.ConsentStatus);
                        SynchroniseEmployeeData(watermarkCompany.ConsentStatus, wvRepo);
                    }
                    else
                    {
                        wvRepo.DeleteDb(WageVerificationDataPath());
                    }

                    stopWatch.Stop();

                    watermarkCompany.LastSyncDate = DateTimeProvider.Now;
                    // Seconds with two decimals: 1234 ms gives 1.234, formatted as "1.23"; the
                    // decimal separator follows the current culture.
                    watermarkCompany.LastSyncDuration = $"{stopWatch.ElapsedMilliseconds / 1000.0:0.00}";

                    // This update runs after either branch, including the one that called
                    // DeleteDb.
                    wvRepo.UpdateCompany(watermarkCompany);
                }

                return true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed to synchronise consent data");

                return false;
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }

        /// <summary>
        /// Writes to payroll only when the two statuses differ, so the watermark value always
        /// prevails and an unchanged status costs no update.
        /// </summary>
        private void SynchroniseCompanyData(short watermarkConsentStatus)
        {
            var payrollCompanyDetails = _getPayrollCompanyDetails.Execute();
            _logger.LogInformation("Synchronising company consent. WatermarkStatus={WatermarkStatus} PayrollStatus={PayrollStatus}",
                    watermarkConsentStatus,
                    payrollCompanyDetails.WageVerificationStatus);

            if (payrollCompanyDetails.WageVerificationStatus != watermarkConsentStatus)
            {
                payrollCompanyDetails.WageVerificationStatus = watermarkConsentStatus;
                _updateCompanyDetailsCommand.Execute(payrollCompanyDetails);
            }
        }

        /// <summary>
        /// Employees are reconciled only while the company consents; any other status leaves both
        /// employee stores untouched.
        /// </summary>
        private void SynchroniseEmployeeData(short watermarkConsentStatus, IWageVerificationWatermarkRepository watermarkRespository)
        {
            if (watermarkConsentStatus == Convert.ToInt16(WageVerificationConsentType.Consent))
            {
                var watermarkEmployees = watermarkRespository.GetEmployees();
                var employeeConsents = _wageVerificationEmployeeRepository.GetAll().ToList();
                // Both lists start empty, and whatever Synchronise adds to them is what gets
                // written below. Empty lists are still passed to both updates.
                var newEmployeeConsents = new List<EmployeeConsent>();
                var newEmployees = new List<WatermarkEmployee>();
                
                _employeeConsentSynchroniser.Synchronise(watermarkEmployees, employeeConsents, newEmployees, newEmployeeConsents);

                watermarkRespository.UpdateEmployees(newEmployees);
                _wageVerificationEmployeeRepository.Update(newEmployeeConsents);
            }
        }
    }
}
