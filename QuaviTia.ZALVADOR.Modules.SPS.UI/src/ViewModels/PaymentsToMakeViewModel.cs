/*
 * Backs the grid of payments still to be submitted: it loads NotSubmittedToSIPS payments as
 * wrappers and lets the user select some, enter a batch reference and send, delete or add
 * payments. Selection changes drive the running total, command states and batch-reference
 * validation. Each completed load clears the reference and messages the summary to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Extensions;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using GalaSoft.MvvmLight.Command;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Common.UI.Services;
using SPS.UI.Helpers;
using SPS.UI.Messaging;
using SPS.UI.Wrappers;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
	public class PaymentsToMakeViewModel : DataRefreshSingleGridViewModel<PaymentWrapper, PaymentDTO, PaymentFilterTypes>
	{
		/// <summary>
		/// Holds the same single status as the RequiresSubmission group in
		/// PaymentsSummary.StatusFilters, so the grid lists the payments the summary counts as to
		/// make.
		/// </summary>
		public static readonly List<TransactionStatus> NotSubmittedStatusList = new List<TransactionStatus>() {TransactionStatus.NotSubmittedToSIPS};

		private readonly INavigationService _ns;
		private readonly IDialogService _ds;
		private readonly IPaymentOperations _paymentOperations;
		private double _totalOfSelectedPayments;
		private string _batchReference;
		private RelayCommand _sendCommand;
		private bool _sending;
		private RelayCommand _addPaymentsCommand;
		private RelayCommand _deletePaymentsCommand;
		
		public PaymentsToMakeViewModel(INavigationService ns , IAppServicePayments servicePayments, IDialogService dialogService)
			:base(ns,false)
		{
			_ns = ns;
			_ds = dialogService;
			_paymentOperations = servicePayments.PaymentOperations;
		}

		public override void Initialise(IView view)
		{
			base.Initialise(view);
			EnableValidation(true);
		}

		protected override Func<DataServiceResult<IEnumerable<PaymentWrapper>>> InitialiseDataLoadFunction()
	    {
		    return () =>
		    {
			    var serviceResult = _paymentOperations.GetPaymentsByState(NotSubmittedStatusList);
				return new DataServiceResult<IEnumerable<PaymentWrapper>>(serviceResult.Validation,WrapperFactory.WrapObjects<PaymentWrapper,PaymentDTO>(serviceResult.Data));
		    };
	    }

		protected override Action<CallbackArgs<DataServiceResult<IEnumerable<PaymentWrapper>>>> InitialiseDataLoadedAction()
		{
			return (r)=>
		    {
			    // On a failed validation check AllItems keeps its old items, but the total,
			    // cleared reference and summary message still follow; an unsuccessful load does
			    // none of this.
			    if (r.State == AsyncProcessorState.Successful)
			    {
					if (this.CheckDataResult(r.Result.Validation))
					{
						AllItems = r.Result != null ? new System.Collections.ObjectModel.ObservableCollection<PaymentWrapper>(r.Result.Data) : new System.Collections.ObjectModel.ObservableCollection<PaymentWrapper>();	
					}
					RefreshTotal();
					BatchReference = string.Empty;
					MessengerInstance.Send(PaymentsMessagesEnum.RefreshSummaryInfo);
			    }
		    };
		}

		public string Title
		{
			get { return ResourceHelper.GetString("PaymentsToMakeTitle"); }
		}

		protected override Func<IEnumerable<PaymentWrapper>, IEnumerable<PaymentWrapper>> Filter(PaymentFilterTypes filter, object tag = null)
		{
			// Every filter value returns the items unchanged, since the loaded data already holds
			// only not-submitted payments.
			return (l) => l;
		}

		protected override string[] GetSearchTerms()
		{
			return
				new[]
				{
					GetTypePropertyName<string>(x => x.PayeeName),
					GetTypePropertyName<string>(x => x.AccountNumber),
					GetTypePropertyName<string>(x => x.NINumber),
					GetTypePropertyName<string>(x => x.AccountPriorityDescription),
					GetTypePropertyName<DateTime?>(x => x.DateToBePaid),
					GetTypePropertyName<string>(x => x.TaxPeriod),
					GetTypePropertyName<double>(x => x.Amount),
				};
		}
		
		protected override void OnSelectedItemsChanged()
		{
			// Total first, then the commands whose can-execute depends on the selection, then
			// validation, which flags a missing batch reference once anything is selected.
			RefreshTotal();
			SendCommand.RaiseCanExecuteChanged();
			DeletePaymentsCommand.RaiseCanExecuteChanged();
			Validate(false);
		}

		private void RefreshTotal()
		{
			// Sums Amount over the selection, e.g. 100.50 and 20 give 120.50; an empty selection
			// gives 0.
			TotalOfSelectedPayments = SelectedItems.Sum(p => p.Amount);
		}

		public double TotalOfSelectedPayments
		{
			get { return _totalOfSelectedPayments; }
			set { Set(() => TotalOfSelectedPayments, ref _totalOfSelectedPayments, value); }
		}

		[MethodValidation]
		public string BatchReference
		{
			get { return _batchReference; }
			// SendCommand's can-execute test reads BatchReference, so the button state is
			// refreshed on every change.
			set { Set(() => BatchReference, ref _batchReference, value); SendCommand.RaiseCanExecuteChanged(); }
		}

		public override string IsPropertyValid(string propertyName)
		{
			// Returns the error text only when payments are selected and the reference is null or
			// empty; an empty string means valid.
			if (propertyName == "BatchReference" && SelectedItems.Any() && string.IsNullOrEmpty(BatchReference))
				return ResourceHelper.GetString("MissingBatchReferenceError");

			return string.Empty;
		}

		public RelayCommand SendCommand
		{
			get
			{
				return _sendCommand ?? (_sendCommand = new RelayCommand(Send,
				() => SelectedItemCount > 0 && !_sending && !string.IsNullOrEmpty(BatchReference)));
			}
		}

		public RelayCommand AddPaymentsCommand
		{
			get
			{
				return _addPaymentsCommand ?? (_addPaymentsCommand = new RelayCommand(() =>
				{
					_ns.ShowViewModel<AddPaymentsMainViewModel>(null, true, false);					
					// After the view is shown, the view model resolved from the container is
					// checked, and data reloads only when it exists and Cancelled is false.
					var addPaymentsMainVm = ServiceContainer.Instance.Resolve<AddPaymentsMainViewModel>();
					if (addPaymentsMainVm != null && !addPaymentsMainVm.Cancelled)
					{
						LoadData(true);
					}	

				}));
			}
		}

		public RelayCommand DeletePaymentsCommand
		{
			get
			{
				return _deletePaymentsCommand ?? (_deletePaymentsCommand = new RelayCommand(() =>
				{
					if (SelectedItems.Any())
					{
						MessageArgs messageArgs = new QuestionMessageArgs(ResourceHelper.GetString("PaymentsTitle"), ResourceHelper.GetString("ConfirmPaymentDeletionQuestion"),
							(m) =>
							{
								if (m.Result == MessageResultEnum.Yes)
								{
									// Deletes the DTOs of all selected payments and reloads only
									// when the result passes the check, which is given the
									// deletion-failed message.
									var res = _paymentOperations.DeletePayments(CommandOperation.Execute, SelectedItems.Select(p => p.DTO).ToList());
									
									if(this.CheckDataResult(res, ResourceHelper.GetString("PaymentDeletionFailedMessage")))
									{
										LoadData(true);
									}
								}
							}, MessageBoxButton.YesNo);
						_ds.ShowMessage((IView)((DependencyObject)this.View).FindParent<Window>(), messageArgs);
					}
				}, () => SelectedItems.Any()));
			}
		}

		private void Send()
		{
			_sending = true;
			SendCommand.RaiseCanExecuteChanged();

			// Each selected wrapper is saved before its DTO is collected into the send arguments.
			SelectedItems.ToList().ForEach(p => p.Save());

			SendPaymentsArgs args = new SendPaymentsArgs()
			{
				Payments = SelectedItems.Select(p => p.DTO).ToList(),
				BatchReference = BatchReference,
				CallBack = s =>
				{
					// Reloads only when the send reported at least one result; the sending flag is
					// cleared either way, re-enabling the command.
					if (s.Results.Any())
					{
						LoadData(true);
					}
					_sending = false;
					SendCommand.RaiseCanExecuteChanged();
				}
			};
			
			_ns.ShowViewModel<SendPaymentViewModel, SendPaymentsArgs>(args, _ns.MainView, false, true);
		}
		protected override string ReportName
		{
			get { return "paytomake.report"; }
		}
	}
}
