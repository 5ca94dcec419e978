/*
 * Builds the payments dashboard summary from four entries, two to-do and two informational, each
 * showing a count fetched from the payment services. The constructor adds the entries with a
 * loading message and Resolved status; GenerateItems then starts four lazily created loaders,
 * whose callbacks rewrite an entry's message from a resource string and set its status from the
 * count through GetStatus. StatusFilters maps each payment filter to the transaction statuses it
 * covers, used both for counts here and by GetFilterType to map a status back to its filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Payments.AppServices.Interfaces;
using Common.UI.Helpers;
using UK.Payroll.Common.Theme;
using SDK.API.Interfaces.Enumerations;
using Druid.MVVM.WPF.ViewModel;

namespace SPS.UI.ViewModels
{
	public class PaymentsSummary : DashboardSummary
	{
		/// <summary>
		/// The statuses each payment filter shows (All shows every payment). A status in no group
		/// makes GetFilterType throw.
		/// </summary>
		public static Dictionary<PaymentFilterTypes, TransactionStatus[]> StatusFilters = new Dictionary<PaymentFilterTypes, TransactionStatus[]>
		{
			{ PaymentFilterTypes.RequiresSubmission, new[] { TransactionStatus.NotSubmittedToSIPS } },
			{ PaymentFilterTypes.RequiresApproval, new[] { TransactionStatus.PayeeRequiresApproval } },
			{ PaymentFilterTypes.RequiresAuthorisation, new[] { TransactionStatus.AuthorisationRequired, TransactionStatus.SubmittedForAuthorisation } },
			{ PaymentFilterTypes.Authorised, new[] { TransactionStatus.Authorised, TransactionStatus.ReadyToSubmit, TransactionStatus.TransferredToBank, TransactionStatus.ReceivedByBank, TransactionStatus.PassedToClearing, TransactionStatus.OnHold } },
			{ PaymentFilterTypes.Paid, new[] { TransactionStatus.Paid, TransactionStatus.CompleteInOrigin } },
			{ PaymentFilterTypes.Failed, new[] { TransactionStatus.FailedTier1, TransactionStatus.FailedPreProcessing, TransactionStatus.FailedPostProcessing, TransactionStatus.FailedTier2, TransactionStatus.FailedTier3, TransactionStatus.Returned } },
			{ PaymentFilterTypes.Rejected, new[] { TransactionStatus.Rejected } },
			{ PaymentFilterTypes.Query, new[] { TransactionStatus.Query } }
		};
		private PaymentsTabViewModel _paymentsViewModel;
		private IAppServicePayments _servicePayments;
		/// <summary>
		/// The entries are held here so the loader callbacks can update them in place after they
		/// were added to the shared collection.
		/// </summary>
		DashboardItem _toMake;
		DashboardItem _toResolve;
		DashboardItem _toAuth;
		DashboardItem _toWait;
		private string _header;

		public PaymentsSummary(PaymentsTabViewModel vm, IAppServicePayments ops)
		{
			_paymentsViewModel = vm;
			_servicePayments = ops;

			// All four start as Resolved, so none shows as Active until a loader reports a
			// non-zero count.
			_toMake = new DashboardItem(_paymentsViewModel, "Loading...", DashboardItemType.ToDo, DashboardItemStatus.Resolved);
			_toResolve = new DashboardItem(_paymentsViewModel, "Loading...", DashboardItemType.ToDo, DashboardItemStatus.Resolved)
			{
				NavigatedTo = () =>
				{
					_paymentsViewModel.SetSelectedViewDescriptor(PaymentViewEnum.IssuesToResolve);
				}				
			};
			_toAuth = new DashboardItem(_paymentsViewModel, "Loading...", DashboardItemType.Info, DashboardItemStatus.Resolved);
			_toWait = new DashboardItem(_paymentsViewModel, "Loading...", DashboardItemType.Info, DashboardItemStatus.Resolved);
			
			_dashboardItems.Add(_toMake);
			_dashboardItems.Add(_toResolve);
			_dashboardItems.Add(_toAuth);
			_dashboardItems.Add(_toWait);
			
			// Header stays null when no view model is supplied.
			if (_paymentsViewModel != null)
				_header = _paymentsViewModel.Header;
		}

		public static PaymentFilterTypes GetFilterType(TransactionStatus status)
		{
			// Returns the first filter whose status array contains the status; in the table above
			// each status appears in one group only, so SubmittedForAuthorisation gives
			// RequiresAuthorisation. First throws InvalidOperationException when no group matches.
			return StatusFilters.First(sf => sf.Value.Contains(status)).Key;
		}
		
		public override string Header
		{
			get { return _header; }
			set { Set(() => Header, ref _header, value);}
		}

		
		public override void GenerateItems()
		{
			// Each call reuses the same loader object, created on first access by its property
			// getter.
			ToMakeLoader.Start(true);
			ToResolveLoader.Start(true);
			ToAuthLoader.Start(true);
			ToWaitLoader.Start(true);
		}

		#region Payments
		AsyncProcessorBase _toMakeLoader;
		private AsyncProcessorBase ToMakeLoader
		{			
			get
			{
				// Counts payments in the single RequiresSubmission status; the ?? assignment
				// creates the loader once and caches it.
				return _toMakeLoader ?? (_toMakeLoader = new AsyncProperty<int>(
					operation: () => _servicePayments.PaymentOperations.GetCount(StatusFilters[PaymentFilterTypes.RequiresSubmission]).Data,
					callback: (args) =>
					{
						// Unsuccessful runs leave the message and status as they were, for
						// instance still the loading text.
						if (args.State == AsyncProcessorState.Successful)
						{
							_toMake.Message = string.Format(
								ResourceHelper.GetString("SummaryPaymentsToMake"), 
								args.Result);
							_toMake.Status = GetStatus(args.Result);
						}
					}));
			}
		}
		AsyncProcessorBase _toResolveLoader;
		private AsyncProcessorBase ToResolveLoader
		{
			get
			{
				return _toResolveLoader ?? (_toResolveLoader = new AsyncProperty<int>(
					operation: () => _servicePayments.PaymentOperations.GetPaymentsWithIssuesToResolveCount().Data,
					callback: (args) =>
					{
						if (args.State == AsyncProcessorState.Successful)
						{
							_toResolve.Message = string.Format(
								ResourceHelper.GetString("SummaryPaymentsToResolve"), 
								args.Result);
							_toResolve.Status = GetStatus(args.Result);
						}
					}));
			}
			
		}
		AsyncProcessorBase _toAuthLoader;
		private AsyncProcessorBase ToAuthLoader
		{
			
			get
			{
				return _toAuthLoader ?? (_toAuthLoader = new AsyncProperty<int>(
					operation: () => _servicePayments.PaymentOperations.GetCount(StatusFilters[PaymentFilterTypes.RequiresAuthorisation]).Data,
					callback: (args) =>
					{
						if (args.State == AsyncProcessorState.Successful)
						{
							_toAuth.Message = string.Format(
								ResourceHelper.GetString("SummaryPaymentsToAuth"), 
								args.Result);
							_toAuth.Status = GetStatus(args.Result);
						}
					}));
			}
		}
		AsyncProcessorBase _toWaitLoader;
		private AsyncProcessorBase ToWaitLoader
		{
			get
			{
				return _toWaitLoader ?? (_toWaitLoader = new AsyncProperty<int>(
					operation: () => _servicePayments.PaymentOperations.GetOverduePaymentsCount().Data,
					callback: (args) =>
					{
						if (args.State == AsyncProcessorState.Successful)
						{
							// Exactly one overdue payment picks the singular text; 0, 2 or more
							// pick the plural one.
							var messageString = args.Result == 1 ? "SummaryPaymentsWaitingSingular" : "SummaryPaymentsWaitingMultiple";
							_toWait.Message = string.Format(
								ResourceHelper.GetString(messageString), 
								args.Result);
							_toWait.Status = GetStatus(args.Result);
						}
					}));
			}
		}
		#endregion Payments

	}
}
