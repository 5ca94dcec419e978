/*
 * Lets the user pick one of the datasets read from the payments service and link payroll to it by
 * enabling payments for that dataset. When the view loads, Load reads the current settings and the
 * dataset list, refills the bound collection, and preselects the dataset already recorded in
 * settings along with its stored enabled flag. OnSave sends the selected identifier to
 * EnablePayments, broadcasts a settings-changed message on success, and then requests a close.
 * OnCancel sets a flag that OnClosing reads to ask for confirmation before the close goes ahead. A
 * UserNotAuthorised message closes the view directly.
 */
namespace SPS.UI.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.ViewModel;
    using GalaSoft.MvvmLight.Ioc;
    using Helpers;
    using Payments.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using UK.Payroll.Common.Theme;

    using Common.UI.ViewModel;

    using SPS.UI.Messaging;

    public class LinkAccountViewModel : PersistingViewModel
    {
        /// <summary>
        /// AllAccounts exposes this single collection, and Load refills it in place, so bindings to
        /// the property keep seeing the same instance.
        /// </summary>
        readonly ObservableCollection<DatasetDTO> _datasets = new ObservableCollection<DatasetDTO>();

        private readonly IDialogService _dialogService;
        private readonly ISettingsOperations _settingsOperations;
        private readonly IDatasetOperations _datasetOperations;

        private bool _certified;
        private DatasetDTO _selected;
        /// <summary>
        /// OnCancel sets this flag and the next OnClosing resets it, so only the close that follows
        /// a cancel asks the user to confirm.
        /// </summary>
        private bool _cancelled;

        /// <summary>
        /// SimpleIoc uses this constructor when it resolves the view model. The settings and
        /// dataset operation sets are taken from the payments service once and kept for the view
        /// model's lifetime.
        /// </summary>
        [PreferredConstructor]
        public LinkAccountViewModel(INavigationService ns, IDialogService ds, IAppServicePayments paymentService)
            : base(ns)
        {
            this._dialogService = ds;
            this._settingsOperations = paymentService.SettingsOperations;
            this._datasetOperations = paymentService.DatasetOperations;


            this.PersistMessageListeners = true;
            MessengerInstance.Register<AuthorisationMessage>(this, HandleAuthorisationMessage);
        }

        private void HandleAuthorisationMessage(AuthorisationMessage gm)
        {
            // Any other message id is ignored, and the close callback passed here does nothing.
            if (gm.MessageId == AuthorisationMessageEnum.UserNotAuthorised)
            {
                this.OnRequestClose(a => { });
            }
        }

        /// <summary>
        /// Builds the view model from the payments service alone, passing null for both the
        /// navigation and the dialog service.
        /// </summary>
        public LinkAccountViewModel(IAppServicePayments paymentService)
            : this(null, null, paymentService)
        {
        }

        public ObservableCollection<DatasetDTO> AllAccounts
        {
            get { return this._datasets; }
        }

        public bool Certified
        {
            get { return this._certified; }
            set { this.Set(() => this.Certified, ref this._certified, value); }
        }

        public DatasetDTO Selected
        {
            get { return this._selected; }
            set { this.Set(() => this.Selected, ref this._selected, value); }
        }

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);

            this.Load();
            this.EnableValidation();
        }

        private void Load()
        {
            // These stay null and false unless the settings load and name a dataset, and in that
            // case nothing is preselected below.
            Guid? dataSetIdentifier = null;
            bool paymentsEnabled = false;

            var settingsResult = this._settingsOperations.GetSettings();
            var settings = settingsResult.Data;

            if (this.CheckDataResult(settingsResult) && (settings != null) && (!string.IsNullOrEmpty(settings.DatasetIdentifier)))
            {
                // Guid.Parse throws a FormatException if the stored identifier is not a valid GUID
                // string.
                dataSetIdentifier = Guid.Parse(settings.DatasetIdentifier);
                paymentsEnabled = settings.PaymentsEnabled;
            }

            var allAccountsResult = this._datasetOperations.ReadDatasets();
            // The collection is cleared and refilled only when the read succeeds; on failure it
            // keeps its previous contents.
            if (this.CheckDataResult(allAccountsResult.Validation, string.Empty, true))
            {
                this._datasets.Clear();
                foreach (var i in allAccountsResult.Data)
                {
                    this._datasets.Add(i);
                }
            }

            if (dataSetIdentifier.HasValue)
            {
                // FirstOrDefault gives null when the stored dataset is not in the list, so nothing
                // is selected, but Certified still takes the stored flag.
                this.Selected = this._datasets.FirstOrDefault(d => d.DatasetIdentifier == dataSetIdentifier.Value);
                this.Certified = paymentsEnabled;
            }
        }

        protected override bool CanCancel()
        {
            return true;
        }

        protected override void OnSave()
        {
            // Blocks cancelling while the save runs; the finally block, or a failed validation,
            // turns it back on.
            this.IsCancellable = false;

            // If validation fails, only cancelling is turned back on; nothing is sent and the view
            // stays open.
            if (this.Validate())
            {
                try
                {
                    this.IsBusy = true;

                    // Settings are read again, and the link is attempted only if this read passes
                    // CheckDataResult.
                    var settingsResult = this._settingsOperations.GetSettings();
                    var settings = settingsResult.Data ?? new SettingsDTO();

                    if (this.CheckDataResult(settingsResult))
                    {
                        // With no account selected, or one without an identifier, nothing is
                        // linked.
                        if (this.Selected?.DatasetIdentifier != null)
                        {
                            // Sends the chosen dataset identifier as an Update operation that
                            // enables payments for it.
                            var commandResult = this._settingsOperations.EnablePayments(CommandOperation.Update, this.Selected.DatasetIdentifier.Value);

                            if (this.CheckDataResult(commandResult))
                            {
                                this.ShowSuccessMessage(string.Format(ResourceHelper.GetString("LinkedPaymentsAccountSuccess")));

                                // Fire message in case any other UI elements care about changed settings
                                MessengerHelper.SendGlobalMessage(MessengerHelper.GlobalMessageEnum.SettingsChanged);
                            }
                            else
                            {
                                // After a failed enable, the settings and dataset list are
                                // reloaded so the selection and flag match what the service holds.
                                this.Load();
                            }
                        }
                    }
                }
                finally
                {
                    this.IsBusy = false;
                    this.IsCancellable = true;

                    // The close is requested from finally, so it follows every validated save
                    // attempt, whether the attempt succeeded, failed or threw.
                    this.OnRequestClose(a => { });
                }
            }
            else
            {
                this.IsCancellable = true;
            }
        }

        /// <summary>
        /// After a cancel, closingAction is held back until the user answers the Yes/No question,
        /// and only Yes lets the close proceed. Any other close proceeds unless a message is being
        /// shown.
        /// </summary>
        public override void OnClosing(Action<bool> closingAction)
        {
            var canClose = true;

            if (this._cancelled)
            {
                this._cancelled = false;

                Action<MessageArgs> clickAction = ma =>
                {
                    canClose = ma.Result == MessageResultEnum.Yes;
                    closingAction(canClose);
                };

                this._dialogService.ShowMessage(this.View, new QuestionMessageArgs("Sage 50 Payroll Payments Module", "Are you sure you want to cancel?  All your changes will be lost.", clickAction, MessageBoxButton.YesNo));
            }
            else
            {
                canClose = !this.IsShowingMessage();
                closingAction(canClose);
            }
        }

        /// <summary>
        /// Marks this close as a cancel so that OnClosing asks for confirmation, then requests the
        /// close.
        /// </summary>
        protected override void OnCancel()
        {
            this._cancelled = true;

            this.OnRequestClose(a => { });
        }

        /// <summary>
        /// Returns true only when the authorisation query passes CheckDataResult and also reports
        /// true.
        /// </summary>
        private bool IsAuthorised()
        {
            var authorisedResult = this._settingsOperations.IsAuthorised();
            return (this.CheckDataResult(authorisedResult.Validation) && authorisedResult.Data);
        }
    }
}
