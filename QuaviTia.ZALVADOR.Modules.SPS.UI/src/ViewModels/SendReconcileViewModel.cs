/*
 * Submits payee-to-employee matches through the base send flow and turns the outcome into status
 * text. Process calls the employee operations with the args' Data and copies the returned results,
 * validation and success flag back onto the same args object, which ProcessComplete then reads.
 * ProcessComplete sets the error and completion flags, counts accepted and failed matches for
 * singular or plural messages, and keeps every validation result except service headline ones as
 * failure details. GetStatusString supplies reconcile-specific captions and leaves the rest to the
 * base class.
 */
using System;
using System.Linq;
using Druid.MVVM.WPF.Services;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
    using Common.UI.ViewModel;

    public class SendReconcileViewModel : BaseSendViewModel<SendReconcileArgs>
    {
        public SendReconcileViewModel(IAppServicePayments appServicePayments, IDialogService ds)
            : base(appServicePayments, ds)
        {
        }

        protected override SendReconcileArgs Process(SendReconcileArgs args)
        {
            try
            {
                // Null args are passed through untouched and returned as null.
                if (args != null)
                {
                    var res = this._appServicePayments.EmployeeOperations.UpdateEmployeePayeeAssociations(CommandOperation.Update, args.Data);
                    args.Results = res.Data;
                    args.ValidationResult = res.Validation;
                    args.Succeeded = res.Validation.Succeeded;
                }
            }
            // Catching all exceptions, since we always need certain cleanup in the consumer
            catch (Exception)
            {
                if (args != null)
                {
                    args.Succeeded = false;
                }
            }

            return args;
        }

        protected override void ProcessComplete(SendReconcileArgs args, Exception exception)
        {
            // The view is in error if an exception reached this point or if Process reported
            // failure.
            this.InError = (exception != null) || !args.Succeeded;

            this.Complete = true;
            this.IsBusy = false;

            // Success is the number of accepted results and failure is the remainder; for example,
            // 10 submitted with 7 accepted gives 3 failures. A null Results counts as none accepted.
            var success = args.Results?.Count() ?? 0;
            var failureCount = args.Data.Count() - success;

            // The singular key is used only for exactly one; zero uses the plural text.
            var successKey = success == 1 ? "SubmissionSuccessTextFormatReconcileSingular" : "SubmissionSuccessTextFormatReconcile";
            this.SuccessText = string.Format(ResourceHelper.GetString(successKey), success);

            var failureKey = failureCount == 1 ? "SubmissionFailureTextFormatReconcileSingular" : "SubmissionFailureTextFormatReconcile";
            this.FailureText = string.Format(ResourceHelper.GetString(failureKey), failureCount);

            this.ShowFailures = failureCount > 0;

            // Entries whose EntityName is SIPSServiceHeadline are removed from the details. A null
            // ValidationResult leaves FailureDetails null.
            var serviceHeadlineValidationResults = args.ValidationResult?.Where(v => v.EntityName == "SIPSServiceHeadline");
            this.FailureDetails = args.ValidationResult?.Except(serviceHeadlineValidationResults);
        }

        protected override string GetStatusString(StatusString ss)
        {
            switch (ss)
            {
                case StatusString.Submitting:
                    return ResourceHelper.GetString("SubmittingCaptionReconcile");
                case StatusString.Complete:
                    return ResourceHelper.GetString("CompleteCaptionReconcile");
                case StatusString.Failure:
                    return ResourceHelper.GetString("SubmissionFailurePromptReconcile");
                case StatusString.Unable:
                    return ResourceHelper.GetString("UnableToSendTitleReconcile");
                case StatusString.SuccessPart1:
                    return ResourceHelper.GetString("SubmissionSuccessReconcileText");
                // For reconcile, the success URL and the second success part are both empty
                // strings.
                case StatusString.SuccessURL:
                    return string.Empty;
                case StatusString.SuccessPart2:
                    return string.Empty;

                // Any other status falls back to the base class text.
                default:
                    return base.GetStatusString(ss);
            }
        }
    }
}
