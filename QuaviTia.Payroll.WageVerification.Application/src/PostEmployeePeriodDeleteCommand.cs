/*
 * Deletes employee period records from the watermark store by their UUIDs and returns the count
 * the repository reports. The repository is opened through the base class and closed in the
 * finally block, whether the delete succeeds or throws.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class PostEmployeePeriodDeleteCommand : WatermarkUseCase, IBaseCommand
    {
        public PostEmployeePeriodDeleteCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository) :
            base(settings, watermarkRepository)
        {
        }

        public virtual int Execute(IEnumerable<string> deletedPeriodUuids)
        {
            try
            {
                return OpenWatermarkRepository().DeleteEmployeePeriods(deletedPeriodUuids);
            }
            catch (Exception)
            {
                // Any exception is reported as zero deletions, so a caller cannot tell a failure
                // from an empty or unmatched UUID list.
                return 0;
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }
    }
}
