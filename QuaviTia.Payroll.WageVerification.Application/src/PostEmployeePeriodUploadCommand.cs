/*
 * Records the payroll-updated date for each successfully uploaded employee period in the watermark
 * store. Execute opens the watermark repository and loads, in one call, the stored periods whose
 * Uuids match the uploads. It copies each upload's PayrollUpdatedDate onto its stored match, then
 * writes the whole batch back and returns the repository's upsert row count. The repository is
 * closed in finally, and any exception is logged and yields 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class PostEmployeePeriodUploadCommand : WatermarkUseCase, IBaseCommand
    {
        private readonly ILogger _logger;

        public PostEmployeePeriodUploadCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository, ILogger logger = null)
            : base(settings, watermarkRepository)
        {
            _logger = logger ?? NullLogger.Instance;
        }

        public virtual int Execute(List<WatermarkEmployeePeriod> successfulPeriodUploads)
        {
            try
            {
                _logger.LogInformation($"{nameof(PostEmployeePeriodUploadCommand)} - start");

                var wvRepo = OpenWatermarkRepository();

                var updatedEmployeePeriods = new List<WatermarkEmployeePeriod>();

                var employeePeriods =
                    wvRepo.GetEmployeePeriods(successfulPeriodUploads.Select(p => p.Uuid));

                foreach (var periodUpload in successfulPeriodUploads)
                {
                    // The employee id is sanitised on the caller's own object, so the caller sees
                    // the change too. That object is what gets written when no stored period
                    // matches.
                    periodUpload.EmployeeUuid = periodUpload.EmployeeUuid.SanitiseId();

                    var employeePeriod = employeePeriods.Find(e => e.Uuid == periodUpload.Uuid);
                    if (employeePeriod != null)
                    {
                        employeePeriod.PayrollUpdatedDate = periodUpload.PayrollUpdatedDate;
                    }
                    // An upload with no stored match is written as it is, so new periods go to
                    // UpdateEmployeePeriods alongside updated ones.
                    updatedEmployeePeriods.Add(employeePeriod ?? periodUpload);
                }

                var upsertRowsCount = wvRepo.UpdateEmployeePeriods(updatedEmployeePeriods);

                return upsertRowsCount;
            }
            catch (Exception e)
            {
                _logger.LogError(e, $"{nameof(PostEmployeePeriodUploadCommand)} failed");

                return 0;
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }
    }
}
