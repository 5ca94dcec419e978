/*
 * Handles reminder-update requests by converting the reminder type to a 16-bit integer and passing
 * it to SetConsentReminderCommand, whose result becomes the response's Succeeded value. Any
 * exception, including a failed conversion, is caught and returned as an unsuccessful response
 * carrying the exception message.
 */
using QuaviTia.Payroll.WageVerification.Domain;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.WageVerification.Application
{
    public class UpdateWageVerificationReminderHandler : MediatR.IRequestHandler<UpdateWageVerificationReminderRequest, UpdateWageVerificationReminderResponse>
    {
        private readonly SetConsentReminderCommand _setConsentReminderCommand;

        public UpdateWageVerificationReminderHandler(SetConsentReminderCommand setConsentReminderCommand)
        {
            _setConsentReminderCommand = setConsentReminderCommand;
        }

        public async Task<UpdateWageVerificationReminderResponse> Handle(UpdateWageVerificationReminderRequest request, CancellationToken cancellationToken)
        {
            UpdateWageVerificationReminderResponse response = new UpdateWageVerificationReminderResponse();

            try
            {
                // Convert.ToInt16 throws OverflowException for an enum value outside the short
                // range, and the catch below reports that as a failure.
                response.Succeeded = _setConsentReminderCommand.Execute(Convert.ToInt16(request.ReminderType));
            }
            catch (Exception ex)
            {
                response.Succeeded = false;
                // The null-conditional Add skips recording the message when Messages is null, but
                // Succeeded is still set to false.
                response.Messages?.Add(ex.Message);
            }

            return response;
        }
    }
}
