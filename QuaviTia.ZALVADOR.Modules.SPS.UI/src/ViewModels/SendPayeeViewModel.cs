/*
 * Submits payees for approval and turns the outcome into summary text. Process calls
 * SubmitPayeesForApproval with CommandOperation.Execute and copies the returned data, validation
 * and success flag into the args; an exception marks the args as failed. ProcessComplete then
 * derives the submitted and unsubmitted counts, picks singular or plural resource formats, and
 * keeps the validation messages other than the service headline. GetStatusString supplies
 * payee-specific captions and defers any other status to the base.
 */
using System;
using System.Linq;
using Druid.MVVM.WPF.Services;
using Payments.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
	public class SendPayeeViewModel : BaseSendViewModel<SendPayeesArgs>
	{
		public SendPayeeViewModel(IAppServicePayments appServicePayments, IDialogService ds) : base(appServicePayments, ds)
		{
		}

		protected override SendPayeesArgs Process(SendPayeesArgs args)
		{
			try
			{
				if (args != null)
				{
                    IResult<System.Collections.Generic.ICollection<PayeeDTO>> results =_appServicePayments.PayeeOperations.SubmitPayeesForApproval(CommandOperation.Execute, args.Payees);
                    args.Results = results.Data;
                    args.ValidationResult = results.Validation;
					args.Succeeded = results.Validation.Succeeded;
				}
			}
			catch (Exception)
			{
				// Results and ValidationResult keep whatever they held before the failure.
				if (args != null) args.Succeeded = false;
			}
			return args;
		}

		protected override void ProcessComplete(SendPayeesArgs args, Exception exception)
		{
			// An error is flagged either when an exception reached completion or when the service
			// reported no success.
			InError = exception != null || !args.Succeeded;
			Complete = true;
			IsBusy = false;
			// A null Results counts as zero. For example, 5 payees with 3 results gives 3
			// submitted (plural key) and 2 not submitted (plural key); with null Results, all 5
			// count as not submitted.
			var submittedPayeesCount = args.Results?.Count() ?? 0;
			var payeesNotSubmittedCount = args.Payees.Count() - submittedPayeesCount;
			var key = submittedPayeesCount == 1 ? "SubmissionSuccessTextFormatPayee" : "SubmissionSuccessTextFormatPayees";
            var format = ResourceHelper.GetString(key);
			SuccessText = string.Format(format, submittedPayeesCount);
			ShowSuccesses = submittedPayeesCount > 0;
            key = payeesNotSubmittedCount == 1 ? "SubmissionFailureTextFormatPayee" : "SubmissionFailureTextFormatPayees";
			format = ResourceHelper.GetString(key);
			FailureText = string.Format(format, payeesNotSubmittedCount);
			ShowFailures = payeesNotSubmittedCount > 0;

			// Tidying up of UI errors
			if (args.ValidationResult != null)
			{
				// Messages whose EntityName is SIPSServiceHeadline are removed from the details
				// list.
				var headerErrors = args.ValidationResult.Where(v => v.EntityName == "SIPSServiceHeadline");
				FailureDetails = args.ValidationResult.Except(headerErrors);
			}
		}

		protected override string GetStatusString(StatusString ss)
		{
			switch (ss)
			{
				case StatusString.Submitting:
					return ResourceHelper.GetString("SubmittingCaptionPayees");
				case StatusString.Complete:
					return ResourceHelper.GetString("CompleteCaptionPayees");
				case StatusString.Failure:
					return ResourceHelper.GetString("SubmissionFailurePromptPayees");
				case StatusString.Unable:
					return ResourceHelper.GetString("UnableToSendTitlePayees");
				default:
					return base.GetStatusString(ss);
			}
		}
	}
}
