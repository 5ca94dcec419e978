/*
 * Edits the payments-enabled setting for the dataset linked in payroll settings and shows that
 * dataset's account name. On view load, Load reads the settings, remembers the original enabled
 * flag, and looks up the account name among the datasets. The link command either opens
 * LinkAccountViewModel when payments are on or arms a disassociation check when they are off.
 * OnSave then either disables payments after a Yes/No confirmation or writes the whole settings
 * object back. Cancelling asks for confirmation only when the enabled flag differs from its loaded
 * value, and a UserNotAuthorised message goes through the same cancel path.
 */
namespace SPS.UI.ViewModels
{
    using System;
    using System.Windows;
    using System.Windows.Input;

    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.ViewModel;

    using GalaSoft.MvvmLight.Command;

    using Helpers;

    using Payments.AppServices.Interfaces;

    using Common.UI;
    using Common.UI.ViewModel;
    using SDK.API.Interfaces;

    using SPS.UI.Messaging;

    public class PaymentSettingsViewModel : PersistingViewModel
    {
        private IAppServicePayments _paymentService;
        private IDialogService _dialogService;

        /// <summary>
        /// This stays null until Load succeeds. PaymentsEnabled reads and writes straight through
        /// to this object, so the settings must be loaded before that property is used.
        /// </summary>
        private SettingsDTO _settings;
        private string _accountName = string.Empty;
        /// <summary>
        /// TogglePaymentsEnabled sets this when payments were off at the time of the toggle, and
        /// OnSave checks it to choose the disable path.
        /// </summary>
        private bool _disassociationCheck;
        /// <summary>
        /// Holds the enabled flag as loaded; HasChanged compares the current value against it.
        /// </summary>
        private bool _originalPaymentsEnabled;

        public ICommand LinkAccountCommand { get; private set; }

        public PaymentSettingsViewModel(INavigationService ns, IDialogService ds, IAppServicePayments paymentService)
            : base(ns)
        {
            this._dialogService = ds;

            this._paymentService = paymentService;

            this._settings = null; // Will be loaded in Load() call

            // The link command runs TogglePaymentsEnabled, which either opens the link view or
            // arms the disassociation check.
            this.LinkAccountCommand = new RelayCommand(this.TogglePaymentsEnabled);

            MessengerInstance.Register<AuthorisationMessage>(this, HandleAuthorisationMessage);
        }

        private void HandleAuthorisationMessage(AuthorisationMessage gm)
        {
            if (gm.MessageId == AuthorisationMessageEnum.UserNotAuthorised)
            {
                // Routing through OnCancel means nothing happens while IsCancellable is false, and
                // the user is asked to confirm if the enabled flag was changed.
                this.OnCancel();
            }
        }

        public bool PaymentsEnabled
        {
            get { return this._settings.PaymentsEnabled; }
            // The setter changes the settings object without raising a change notification. The
            // value is persisted only when OnSave sends the settings.
            set
            {
                this._settings.PaymentsEnabled = value;
            }
        }

        /// <summary>
        /// Read-only and without change notification, this returns whatever Load last set.
        /// </summary>
        public string AccountName
        {
            get { return this._accountName; }
        }

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);

            this.Load();
            this.EnableValidation();
        }

        private void Load()
        {
            var settingsResult = this._paymentService.SettingsOperations.GetSettings();
            // On failure, the previously loaded settings and the original flag are kept.
            if (this.CheckDataResult(settingsResult.Validation))
            {
                this._settings = settingsResult.Data;
                this._originalPaymentsEnabled = this._settings.PaymentsEnabled;
            }

            var e = this._paymentService.DatasetOperations.ReadDatasets();

            // The account lookup runs only when the datasets read succeeds and settings are
            // loaded; otherwise AccountName keeps its previous value, which starts empty.
            if (this.CheckDataResult(e.Validation) && this._settings != null)
            {
                foreach (var dataset in e.Data)
                {
                    // Guid.Parse throws if the settings have no dataset
                    // identifier. AccountName stays empty if no dataset matches.
                    if (dataset.DatasetIdentifier == Guid.Parse(this._settings.DatasetIdentifier))
                    {
                        this._accountName = dataset.AccountName;
                        break;
                    }
                }
            }
        }

        protected override bool CanCancel()
        {
            return true;
        }

        protected override void OnSave()
        {
            // Cancelling is blocked during the save and turned back on in finally, or at once if
            // validation fails.
            this.IsCancellable = false;

            if (this.Validate())
            {
                try
                {
                    this.IsBusy = true;

                    // The disable path is taken only when the flag is now off and
                    // TogglePaymentsEnabled armed the check. Every other case saves the settings
                    // object as it stands.
                    if (!this.PaymentsEnabled && this._disassociationCheck)
                    {
                        // DisablePayments runs only if the user answers Yes. If the answer is No
                        // or the command fails, the view stays open.
                        this._dialogService.ShowMessage(this.View, new QuestionMessageArgs("Sage 50 Payroll Payments Module", "Disabling Payments will remove any pre-configured Dataset, Payee and Payment information.  All your changes will be lost.  Are you sure you want to continue?", ma =>
                                                                                                                                                                                                                                                             {
                                                                                                                                                                                                                                                                 if (ma.Result == MessageResultEnum.Yes)
                                                                                                                                                                                                                                                                 {
                                                                                                                                                                                                                                                                     var commandResult = this._paymentService.SettingsOperations.DisablePayments(CommandOperation.Update);
                                                                                                                                                                                                                                                                     if (commandResult.Validation.Succeeded)
                                                                                                                                                                                                                                                                     {
                                                                                                                                                                                                                                                                         // Fire message in case any other UI elements care about changed settings
                                                                                                                                                                                                                                                                         MessengerHelper.SendGlobalMessage(MessengerHelper.GlobalMessageEnum.SettingsChanged);

                                                                                                                                                                                                                                                                         this.RequestCloseAction(a => { });
                                                                                                                                                                                                                                                                     }
                                                                                                                                                                                                                                                                 }
                                                                                                                                                                                                                                                             }, MessageBoxButton.YesNo));
                    }
                    else
                    {
                        // Sends the whole settings object as an Update. If validation fails,
                        // nothing is reported here and the view stays open.
                        var commandResult = this._paymentService.SettingsOperations.UpdateSettings(CommandOperation.Update, this._settings);
                        if (commandResult.Validation.Succeeded)
                        {
                            // Fire message in case any other UI elements care about changed settings
                            MessengerHelper.SendGlobalMessage(MessengerHelper.GlobalMessageEnum.SettingsChanged);

                            this.RequestCloseAction(a => { });
                        }
                    }
                }
                finally
                {
                    this.IsCancellable = true;
                    this.IsBusy = false;
                }
            }
            else
            {
                this.IsCancellable = true;
            }
        }

        /// <summary>
        /// Returns false until the base class marks the view model initialised. After that it is
        /// true only when the enabled flag differs from the loaded value. For example, loaded as
        /// true and now false gives true; flipped back to true gives false.
        /// </summary>
        public bool HasChanged
        {
            get
            {
                if (!this.IsInitialised)
                {
                    return false;
                }
                if (this.PaymentsEnabled != this._originalPaymentsEnabled)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Does nothing while IsCancellable is false, which is the case during a save.
        /// </summary>
        protected override void OnCancel()
        {
            if (this.IsCancellable)
            {
                if (HasChanged)
                {
                    this._dialogService.ShowMessage(this.View, new QuestionMessageArgs("Sage 50 Payroll Payments Module", "Are you sure you want to cancel?  All your changes will be lost.", ma =>
                                                                                                                                                                                         {
                                                                                                                                                                                             if (ma.Result == MessageResultEnum.Yes)
                                                                                                                                                                                             {
                                                                                                                                                                                                 this.RequestCloseAction(a => { });
                                                                                                                                                                                             }
                                                                                                                                                                                         }, MessageBoxButton.YesNo));
                }
                else
                {
                    this.RequestCloseAction(a => { });
                }
            }
        }

        /// <summary>
        /// If PaymentsEnabled is true, the check is cleared and the link view opens. If it is
        /// false, the check is armed so that the next save takes the disable path.
        /// </summary>
        private void TogglePaymentsEnabled()
        {
            if (this._settings.PaymentsEnabled)
            {
                this._disassociationCheck = false;
                this.ShowViewModel<LinkAccountViewModel>(true, false);
            }
            else
            {
                this._disassociationCheck = true;
            }
        }
    }
}
