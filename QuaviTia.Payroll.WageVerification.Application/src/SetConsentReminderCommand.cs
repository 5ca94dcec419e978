/*
 * Turns a numeric reminder choice into the company's next consent reminder date and saves it,
 * setting the consent status to required in every branch. The repository is opened, the session's
 * company is fetched or created, its reminder and status fields are overwritten and written back,
 * and the repository is closed in the finally block. An exception from any step yields false
 * instead of propagating.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.WageVerification.Domain;
using System;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class SetConsentReminderCommand : WatermarkUseCase, IBaseCommand
    {
        public SetConsentReminderCommand(ISessionSettings settings, IWageVerificationWatermarkRepository watermarkRepository) :
            base(settings, watermarkRepository)
        {
        }

        public virtual bool Execute(short reminder)
        {
            try
            {
                // The cast does not check the range, so a number outside the enum falls to the
                // default branch and clears the reminder.
                var reminderType = (WageVerificationReminder)reminder;

                DateTime? nextReminder = null;
                WageVerificationConsentType? status;

                switch (reminderType)
                {
                    // Never leaves nextReminder null, so any reminder date already stored on the
                    // company is cleared.
                    case WageVerificationReminder.Never:
                        status = WageVerificationConsentType.ConsentRequired;
                        break;
                    case WageVerificationReminder.Week:
                        status = WageVerificationConsentType.ConsentRequired;
                        // Both dated branches count from today's date at midnight, so the time of
                        // day when the command runs does not shift the reminder.
                        nextReminder = DateTimeProvider.Today.Date.AddDays(7);
                        break;
                    case WageVerificationReminder.Month:
                        status = WageVerificationConsentType.ConsentRequired;
                        // AddMonths clamps to the month's end, so 31 January becomes the last day
                        // of February.
                        nextReminder = DateTimeProvider.Today.Date.AddMonths(1);
                        break;
                    default:
                        status = WageVerificationConsentType.ConsentRequired;
                        break;
                }

                var repository = OpenWatermarkRepository();

                var company = repository.GetOrCreateCompany(this.SessionSettings.CompanyId);

                company.ConsentReminder = nextReminder;
                // The enum is stored as a short, matching the numeric ConsentStatus field.
                company.ConsentStatus = Convert.ToInt16(status);

                return repository.UpdateCompany(company);
            }
            catch (Exception) { }
            finally
            {
                CloseWatermarkRepository();
            }

            return false;
        }
    }
}
