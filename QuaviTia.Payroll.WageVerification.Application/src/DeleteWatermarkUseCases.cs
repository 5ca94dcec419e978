using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using System;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// This use case allows you to clean out the wage verification watermark
    /// </summary>
    public class DeleteWatermarksCommand : WatermarkUseCase, IBaseCommand
    {
        public DeleteWatermarksCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository)
            : base(settings, watermarkRepository)
        { }

        /// <summary>
        /// Deletes the Watermarks database full stop
        /// </summary>
        public virtual void Execute()
        {
            try
            {
                // Failures are swallowed, so the caller gets no signal whether the store was
                // deleted.
                OpenWatermarkRepository().DeleteDb(this.WageVerificationDataPath());
            }
            catch (Exception)
            { }
            finally
            {
                // Close is attempted on every path, including when opening threw.
                CloseWatermarkRepository();
            }
        }
    }

    /// <summary>
    /// This use case allows you to remove all employee period watermarks from the database
    /// </summary>
    public class DeleteAllPeriodWatermarksCommand : WatermarkUseCase, IBaseCommand
    {
        public DeleteAllPeriodWatermarksCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository)
            : base(settings, watermarkRepository)
        { }

        public virtual int Execute()
        {
            try
            {
                return OpenWatermarkRepository().DeleteAllEmployeePeriods();
            }
            catch (Exception)
            {
                // Any failure, including one while opening the store, returns 0, so callers cannot
                // tell a failure from there being nothing to delete.
                return 0;
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }
    }

    /// <summary>
    /// This use case allows you to remove employee period watermarks older than one year from the database
    /// </summary>
    public class DeleteOldPeriodWatermarksCommand : WatermarkUseCase, IBaseCommand
    {
        public DeleteOldPeriodWatermarksCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository)
            : base(settings, watermarkRepository)
        { }

        /// <summary>
        /// The cutoff is today minus one calendar year; on 29 February, AddYears gives 28 February
        /// of the previous year. Failures return 0, the same as when no periods are old enough.
        /// </summary>
        public virtual int Execute()
        {
            try
            {
                // older than 1 year
                DateTime date = DateTimeProvider.Today.AddYears(-1);
                // delete them
                return OpenWatermarkRepository().DeleteOldPeriods(date);
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                CloseWatermarkRepository();
            }
        }
    }
}
