/*
 * Sends a batch of payments for authorisation and reports the outcome in counts and amounts.
 * SendPaymentsArgs carries the payments, a batch reference and the returned payments. Process
 * calls SendForAuthorisation with CommandOperation.Execute and fills the args; on an exception it
 * marks the args failed and makes sure Results is not null. ProcessComplete derives the counts and
 * amount totals for the successes and failures, picking singular or plural resource formats, and
 * GetStatusString supplies payment-specific captions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF.ViewModel;
using Payments.AppServices.Interfaces;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
	public class SendPaymentsArgs : BaseSendArgs<SendPaymentsArgs>
	{
		public ICollection<PaymentDTO> Payments { get; set; }
		public string BatchReference { get; set; }
		public ICollection<PaymentDTO> Results { get; set; }
	}

	public class SendPaymentViewModel : BaseSendViewModel<SendPaymentsArgs>
	{
		public SendPaymentViewModel(IAppServicePayments appServicePayments, Druid.MVVM.WPF.Services.IDialogService ds) : base(appServicePayments, ds)
		{
		}

		protected override SendPaymentsArgs Process(SendPaymentsArgs args)
		{
			try
			{
				if (args != null)
				{
					// Stored before the service call, so _args is set even when the call throws.
					_args = args;
					var results = _appServicePayments.PaymentOperations.SendForAuthorisation(
						CommandOperation.Execute, args.Payments, args.BatchReference);

					args.Results = results.Data;
					args.ValidationResult = results.Validation;
					args.Succeeded = results.Validation.Succeeded;
				}
			}
			catch (Exception)
			{
				if (args != null)
				{
					args.Succeeded = false;
					// Ensures Results is not null, so ProcessComplete can count and sum it.
					if (args.Results == null) args.Results = new List<PaymentDTO>();
				}
			}
			return args;
		}

		protected override void ProcessComplete(SendPaymentsArgs args, Exception exception)
		{
			InError = exception != null || !args.Succeeded;
			Complete = true;
			IsBusy = false;
			// For example, 4 payments with 3 results gives 3 submitted and 1 not submitted; the
			// singular failure key is used and ShowFailures is true.
			var submittedPaymentsCount = args.Results.Count();
			var paymentsNotSubmittedCount = args.Payments.Count() - submittedPaymentsCount;

			// Tidying up of UI errors
			if (args.ValidationResult != null)
			{
				// Messages whose EntityName is SIPSServiceHeadline are dropped from the failure
				// details.
				var headerErrors = args.ValidationResult.Where(v => v.EntityName == "SIPSServiceHeadline");
				FailureDetails = args.ValidationResult.Except(headerErrors);
			}
			ShowSuccesses = submittedPaymentsCount > 0;
			ShowFailures = paymentsNotSubmittedCount > 0;
			var key = submittedPaymentsCount == 1 ? "SubmissionSuccessTextFormatPayment" : "SubmissionSuccessTextFormatPayments";
			var format = ResourceHelper.GetString(key);
			// The success text receives both the count and the summed amount of the returned
			// payments.
			SuccessText = string.Format(format, submittedPaymentsCount, args.Results.Sum(p => p.Amount));
			// Except compares using PaymentDTO's default equality, so failures are the sent
			// payments not matched among the results.
			var failures = args.Payments.Except(args.Results);
			key = paymentsNotSubmittedCount == 1 ? "SubmissionFailureTextFormatPayment" : "SubmissionFailureTextFormatPayments";
			format = ResourceHelper.GetString(key);
			FailureText = string.Format(format, paymentsNotSubmittedCount, failures.Sum(p => p.Amount));
		}

		protected override string GetStatusString(StatusString ss)
		{
			switch (ss)
			{
				case StatusString.Submitting:
					return ResourceHelper.GetString("SubmittingCaptionPayments");
				case StatusString.Complete:
					return ResourceHelper.GetString("CompleteCaptionPayments");
				case StatusString.Failure:
					return ResourceHelper.GetString("SubmissionFailurePromptPayments");
				case StatusString.Unable:
					return ResourceHelper.GetString("UnableToSendTitlePayments");
				default:
					return base.GetStatusString(ss);
			}
		}

		private bool HasFailed(TransactionStatus status)
		{
			return status == TransactionStatus.Rejected ||
				   status == TransactionStatus.FailedTier1 ||
				   status == TransactionStatus.FailedPreProcessing ||
				   status == TransactionStatus.FailedPostProcessing ||
				   status == TransactionStatus.Rejected;
		}
	}
}
