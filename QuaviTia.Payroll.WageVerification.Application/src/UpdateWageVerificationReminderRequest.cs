/*
 * MediatR request carrying the reminder type that UpdateWageVerificationReminderHandler converts
 * to a short for its command.
 */
using MediatR;
using QuaviTia.Payroll.WageVerification.Domain;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UpdateWageVerificationReminderRequest : IRequest<UpdateWageVerificationReminderResponse>
    {
        public WageVerificationReminder ReminderType { get; set; }
    }
}
