/*
 * Lists the payees that can receive payments, shows them in a searchable grid, and reports which
 * payees have positive payments and whether any have BIC/IBAN details or more than one bank.
 * Initialise stores a bool argument as the refresh flag. LoadData then clears AllItems and passes
 * that flag to the base loader. The base loader runs the function from InitialiseDataLoadFunction,
 * which fetches payees and wraps them. It then runs the action from InitialiseDataLoadedAction,
 * which replaces AllItems and raises change notifications for the two bank flags, since both are
 * computed from AllItems.
 */
namespace SPS.UI.ViewModels
{
    using Common.UI.Helpers;
    using Common.UI.ViewModel;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.Wrappers;
    using GalaSoft.MvvmLight.Command;
    using Payments.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SPS.UI.Helpers;
    using SPS.UI.Wrappers;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using UK.Payroll.Common.Theme;

    public class AddPaymentsPayeeViewModel : SingleGridViewModel<AddPaymentsPayeeWrapper, PayeeDTO, PayeeFilterTypes>, IAddPaymentsViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Taken from the payments app service in the constructor and used only by the data load
        /// function.
        /// </summary>
        private readonly IPayeeOperations _payeeOperations = null;
        /// <summary>
        /// Set only from a bool argument in Initialise; LoadData hands this value to the base
        /// loader in place of its own refresh parameter.
        /// </summary>
        private bool _refreshData;

        public AddPaymentsPayeeViewModel(INavigationService ns, IAppServicePayments appServicePayments) : base(ns, false)
        {
            this._payeeOperations = appServicePayments.PayeeOperations;

            // In design mode the loader is started straight away, so the designer gets data
            // without Initialise being called.
            if (GalaSoft.MvvmLight.ViewModelBase.IsInDesignModeStatic)
            {
                this.IsInitialised = true;
                this.DataLoader.Start(false);
            }
        }

        public override void Initialise<A>(IView view, A args)
        {
            // Only a bool argument changes the flag; any other argument leaves its previous value,
            // which is false on a new instance. For example, true becomes "True", which Parse
            // reads back as true.
            if (args is bool)
            {
                this._refreshData = Boolean.Parse(args.ToString());
            }

            base.Initialise(view, args);
        }

        protected override void LoadData(bool refresh = false)
        {
            // as without this it would just return the cached payee AllItems records.
            this.AllItems = null;
            // AllItems is nulled first, so the loaded action must build a fresh collection and the
            // payee data is not reused.
            base.LoadData(this._refreshData);
        }

        protected override Func<DataServiceResult<IEnumerable<AddPaymentsPayeeWrapper>>> InitialiseDataLoadFunction()
        {
            return () =>
            {
                var result = this._payeeOperations.GetPayees();
                var x = WrapperFactory.WrapObjects<AddPaymentsPayeeWrapper, PayeeDTO>(result.Data);
                // The service's validation result travels with the wrapped list, so the loaded
                // action can check it.
                return new DataServiceResult<IEnumerable<AddPaymentsPayeeWrapper>>(result.Validation, x);
            };
        }

        protected override Action<CallbackArgs<DataServiceResult<IEnumerable<AddPaymentsPayeeWrapper>>>> InitialiseDataLoadedAction()
        {
            return r =>
            {
                // If an exception has been fired, the AllItems is identified 
                // as null and therefore are processed by the base class.
                if (r.State == AsyncProcessorState.Successful)
                {
                    if (this.CheckDataResult(r.Result.Validation, showError: false))
                    {
                        this.AllItems = r.Result != null ? new System.Collections.ObjectModel.ObservableCollection<AddPaymentsPayeeWrapper>(r.Result.Data) : new System.Collections.ObjectModel.ObservableCollection<AddPaymentsPayeeWrapper>();
                        // Both flags are raised after AllItems is replaced, because their getters
                        // read the new collection.
                        this.RaisePropertyChanged(() => this.AccountsWithBicExist);
                        this.RaisePropertyChanged(() => this.AccountsWithMoreThanOneBankExist);
                    }
                }
            };
        }

        public override bool IsValid
        {
            get
            {
                if (this.AllItems != null)
                {
                    // An empty collection counts as valid, because All over no items is true; any
                    // null entry makes the whole list invalid.
                    return this.AllItems.All(p => p != null && p.IsValid);
                }

                return false;
            }
            // Assignments to IsValid are ignored; its value is always derived from AllItems.
            set { }
        }

        protected override string[] GetSearchTerms()
        {
            // The grid search matches against these wrapper properties.
            return new[]
            {
                this.GetTypePropertyName(x => x.FirstName),
                this.GetTypePropertyName(x => x.LastName),
                this.GetTypePropertyName(x => x.EmployeeReference),
                this.GetTypePropertyName(x => x.NiNumber),
                this.GetTypePropertyName(x => x.AccountNumber),
                this.GetTypePropertyName(x => x.SortCode),
                this.GetTypePropertyName(x => x.SortCodeAccountNumber),
                this.GetTypePropertyName(x => x.BICIBAN)
            };
        }

        protected override Func<IEnumerable<AddPaymentsPayeeWrapper>, IEnumerable<AddPaymentsPayeeWrapper>> Filter(PayeeFilterTypes filter, object tag = null)
        {
            // Every filter type and tag returns the list unchanged.
            return l => l;
        }

        public string Prompt
        {
            get { return ResourceHelper.GetString("MainAddPaymentsPrompt"); }
        }

        public string NextButtonCaption
        {
            get { return ResourceHelper.GetString("NextButtonCaption"); }
        }

        public bool HasItemsWithPayments
        {
            get
            {
                var items = this.ItemsWithPayments;
                return items != null && items.Any();
            }
        }

        public IEnumerable<AddPaymentsPayeeWrapper> ItemsWithPayments
        {
            get
            {
                IEnumerable<AddPaymentsPayeeWrapper> items = null;

                // Returns null rather than an empty sequence when nothing has loaded yet.
                if (this.AllItems != null)
                {
                    // A payee is included if at least one payment has Amount > 0: amounts {0, -5}
                    // exclude it, while {0, 10} include it. The query is lazy, so it reflects
                    // AllItems at the time it is enumerated.
                    items = this.AllItems.Where(i => i.Payments.Count(p => p.Amount > 0) > 0);
                }

                return items;
            }
        }

        public bool AccountsWithBicExist
        {
            get
            {
                if (this.AllItems != null)
                {
                    return this.AllItems.Any(i => i.HasBicorIban);
                }

                return false;
            }
        }

        public bool AccountsWithMoreThanOneBankExist
        {
            get
            {
                if (this.AllItems != null)
                {
                    return this.AllItems.Any(i => i.HasMoreThanOneBank);
                }

                return false;
            }
        }
    }
}
