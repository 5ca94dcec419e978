/*
 * Saves a caller-supplied company record to the watermark store and returns the repository's
 * result, or false if opening or updating throws. The record is passed through unchanged, without
 * using the session's company ID.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using System;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UpdateWatermarkCompanyCommand : WatermarkUseCase, IBaseCommand
    {
        public UpdateWatermarkCompanyCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository) :
            base(settings, watermarkRepository)
        {
        }

        public virtual bool Execute(WatermarkCompany company)
        {
            try
            {
                var repository = OpenWatermarkRepository();

                return repository.UpdateCompany(company);
            }
            catch (Exception) { }
            finally
            {
                // The finally block closes the repository on both the success and the failure
                // path.
                CloseWatermarkRepository();
            }

            return false;
        }
    }
}
