/*
 * Generic base for a submission screen that starts work as soon as its view loads and reports
 * progress, failures and success through bindable properties. OnViewLoaded calls ProcessAsync,
 * which resets the flags and runs Process through a BackgroundTask with the stored arguments, then
 * passes the result and any exception to ProcessComplete. Derived classes override Process,
 * ProcessComplete and GetStatusString to do the real work and to supply texts. The constructor
 * maps each concrete subclass to a shared view type, and OnClosed invokes the arguments' callback
 * once before dropping them.
 */
namespace SPS.UI.ViewModels
{
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.View;
    using Druid.MVVM.WPF.ViewModel;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Threading;
    using Payments.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows;
    using System.Windows.Input;
    using UK.Payroll.Common.Theme;

    /// <summary>
    /// TA must derive from BaseSendArgs&lt;TA&gt;, so the callback in OnClosed receives the same
    /// argument type that the process works on.
    /// </summary>
    public class BaseSendViewModel<TA> : ViewModelBase where TA : BaseSendArgs<TA>
    {
        /// <summary>
        /// Keys passed to GetStatusString; the base implementation maps only the three success
        /// keys, and the rest yield an empty string unless a subclass overrides it.
        /// </summary>
        protected enum StatusString
        {
            Submitting,
            Complete,
            Failure,
            Unable,
            SuccessPart1,
            SuccessURL,
            SuccessPart2
        }

        protected IAppServicePayments _appServicePayments = null;
        protected IDialogService _dialogService = null;
        /// <summary>
        /// Assigned in Initialise, passed to every Process run, and cleared in OnClosed after its
        /// callback has run.
        /// </summary>
        protected TA _args = null;
        private string _status = string.Empty;
        private bool _inError = false;
        private bool _noInternetConnection = false;
        private bool _complete = false;
        private IEnumerable<IValidationResult> _failureDetails = null;
        private string _failureText;
        /// <summary>
        /// Both visibility flags start true and can only be changed by subclasses, through their
        /// protected setters.
        /// </summary>
        private bool _showSuccesses = true;
        private string _successText;
        private bool _showFailures = true;

        public BaseSendViewModel(IAppServicePayments appServicePayments, IDialogService ds)
        {
            this._appServicePayments = appServicePayments;
            this._dialogService = ds;

            this.RegisterViewName();
        }

        private void RegisterViewName()
        {
            // Get the ViewLookupService
            Druid.MVVM.WPF.Services.IViewLookupService viewLookup = ((ViewModelLocator)Common.UI.Services.ServiceContainer.Instance).Resolve<IViewLookupService>();

            if (viewLookup != null)
            {
                // Get the type of this instance
                Type instanceType = this.GetType();

                // Builds an assembly-qualified type name from the fixed view type name plus the
                // full name of the concrete subclass's assembly, so every subclass is mapped to a
                // view of that name within its own assembly.
                string viewName = string.Format("SPS.UI.Views.BaseSendView, {0}", instanceType.Assembly.FullName);

                // Register the instance
                viewLookup.Register(instanceType, viewName);
            }
        }

        public override void Initialise<A>(IView view, A args)
        {
            base.Initialise(view, args);

            // If args is not a TA, _args becomes null; Process then receives null and OnClosed
            // skips the callback.
            this._args = args as TA;
        }

        #region Load/Initialise

        protected override void OnViewLoaded(ViewLoadedEventArgs e)
        {
            base.OnViewLoaded(e);

            // The submission starts every time the view raises its loaded event.
            this.ProcessAsync();
        }

        #endregion

        #region Proeprty Status
        public string Status
        {
            get { return this._status; }
            set { base.Set(() => this.Status, ref this._status, value); }
        }

        public bool InError
        {
            get { return this._inError; }
            set { base.Set(() => this.InError, ref this._inError, value); }
        }
        public bool NoInternetConnection
        {
            get { return this._noInternetConnection; }
            set { base.Set(() => this.NoInternetConnection, ref this._noInternetConnection, value); }
        }
        public bool Complete
        {
            get { return this._complete; }
            set { base.Set(() => this.Complete, ref this._complete, value); }
        }

        public void UpdateStatus(string status)
        {
            // Queues the assignment on the UI thread if called from another thread, so code
            // running outside the UI can safely report progress.
            DispatcherHelper.CheckBeginInvokeOnUI(
             () =>
             {
                 this.Status = status;
             });
        }

        /// <summary>
        /// Default texts come from resources only for the success keys; the Submitting, Complete,
        /// Failure and Unable captions are empty unless overridden.
        /// </summary>
        protected virtual string GetStatusString(StatusString ss)
        {
            switch (ss)
            {
                case StatusString.SuccessPart1:
                    return ResourceHelper.GetString("SubmissionSuccessAuthorisePromptPart1");
                case StatusString.SuccessURL:
                    return ResourceHelper.GetString("SubmissionSuccessAuthorisePromptURLText");
                case StatusString.SuccessPart2:
                    return ResourceHelper.GetString("SubmissionSuccessAuthorisePromptPart2");
            }

            return string.Empty;
        }

        public string CompleteCaption
        {
            get { return this.GetStatusString(StatusString.Complete); }
        }

        public string SubmissionFailurePrompt
        {
            get { return this.GetStatusString(StatusString.Failure); }
        }

        public string UnableToSendTitle
        {
            get { return this.GetStatusString(StatusString.Unable); }
        }

        public string SuccessAuthorisePromptPart1
        {
            get { return this.GetStatusString(StatusString.SuccessPart1); }
        }

        public string SuccessAuthorisePromptURLText
        {
            get { return this.GetStatusString(StatusString.SuccessURL); }
        }

        public string SuccessAuthorisePromptPart2
        {
            get { return this.GetStatusString(StatusString.SuccessPart2); }
        }

        #endregion

        #region Async Handlers

        private void ProcessAsync()
        {
            // Flags are reset before each run, so a retry starts from a clean state. Status is set
            // to the Submitting text, which is empty in this base class.
            this.IsBusy = true;
            this.InError = false;
            this.Complete = false;
            this.NoInternetConnection = false;

            this.UpdateStatus(this.GetStatusString(StatusString.Submitting));

            var task = new Common.UI.Helpers.BackgroundTask<TA, TA>();
            // Process is the work, ProcessComplete the completion handler, and the current
            // arguments are the input; both handlers use TA for input and result.
            task.Run(Process, ProcessComplete, this._args);
        }

        protected virtual TA Process(TA args)
        {
            // The base version performs no work and returns the arguments unchanged.
            return args;
        }

        /// <summary>
        /// The base version sets nothing, so IsBusy stays true and Complete stays false unless a
        /// subclass updates them here.
        /// </summary>
        protected virtual void ProcessComplete(TA args, Exception exception)
        {
        }

        #endregion

        public IEnumerable<IValidationResult> FailureDetails
        {
            get { return this._failureDetails; }
            set { this.Set(() => this.FailureDetails, ref this._failureDetails, value); }
        }

        public bool ShowSuccesses
        {
            get { return this._showSuccesses; }
            protected set { this.Set(() => this.ShowSuccesses, ref this._showSuccesses, value); }
        }

        public bool ShowFailures
        {
            get { return this._showFailures; }
            protected set { this.Set(() => this.ShowFailures, ref this._showFailures, value); }
        }

        public string FailureText
        {
            get { return this._failureText; }
            set { this.Set(() => this.FailureText, ref this._failureText, value); }
        }

        public string SuccessText
        {
            get { return this._successText; }
            set { this.Set(() => this.SuccessText, ref this._successText, value); }
        }

        #region Command CloseCommand

        private ICommand _closeCommand;

        public override void OnClosing(Action<bool> closingAction)
        {
            // Closing is allowed only after Complete has been set to true; until then the closing
            // action receives false.
            closingAction(this.Complete);
        }

        public ICommand CloseCommand
        {
            get
            {
                if (this._closeCommand == null)
                {
                    this._closeCommand
                        = new RelayCommand(
                              () =>
                              {
                                  // Only requests a close; whether the view actually closes is
                                  // decided by OnClosing.
                                  this.OnRequestClose(closed => { });
                              });
                }

                return this._closeCommand;
            }
        }

        #endregion

        public override void OnClosed()
        {
            // The callback runs at most once, because _args is cleared right after it, so a second
            // OnClosed does nothing.
            if (this._args != null)
            {
                this._args.CallBack(this._args);
                this._args = null;
            }
        }

        #region TryAgainCommand
        private ICommand _tryAgainCommand;

        public ICommand TryAgainCommand
        {
            get
            {
                if (this._tryAgainCommand == null)
                {
                    this._tryAgainCommand = new RelayCommand(
                        () =>
                        {
                            // A retry reruns the whole submission with the same arguments,
                            // resetting all flags first.
                            this.ProcessAsync();
                        });
                }

                return this._tryAgainCommand;
            }
        }

        #endregion

        private ICommand _authoriseURLCommand;
        public ICommand AuthoriseURLCommand
        {
            get
            {
                if (this._authoriseURLCommand == null)
                {
                    this._authoriseURLCommand = new RelayCommand(
                        () =>
                        {
                            // The command only acts when the URL resource is non-empty, but it
                            // navigates using a fixed redirect id rather than that string.
                            if (!string.IsNullOrEmpty(ResourceHelper.GetString("SubmissionSuccessAuthorisePromptURL")))
                            {
                                try
                                {
                                    // Open website
                                    Helpers.WebRedirects.NavigateTo(Helpers.WebRedirectIDEnum.SagePaymentsAdmin);
                                }
                                catch (Exception e)
                                {
                                    // Display exception
                                    string strMessage = string.Format(UK.Payroll.Common.Theme.ResourceHelper.GetString("UnexpectedErrorFormat"), e.Message);

                                    // Any navigation failure is shown as an error dialog over the
                                    // view's embedding parent, using the exception's message in
                                    // the resource format.
                                    this._dialogService.ShowMessage(base.View.EmbeddingParent, new MessageArgs(MessageTypeEnum.Error, UK.Payroll.Common.Theme.ResourceHelper.GetString("ProductName"), strMessage, System.Windows.MessageBoxButton.OK));
                                }
                            }
                        });
                }

                return this._authoriseURLCommand;
            }
        }

        private ICommand _copyToClipboardCommand;
        public ICommand CopyFailuresToClipboardCommand
        {
            get
            {
                if (this._copyToClipboardCommand == null)
                {
                    this._copyToClipboardCommand = new RelayCommand(
                        () =>
                        {
                            var sb = new StringBuilder();

                            // Each failure description goes on its own line of the copied text.
                            foreach (var value in this.FailureDetails)
                            {
                                sb.AppendLine(value.Description);
                            }

                            try
                            {
                                // Any exception from the clipboard is discarded, so a failed copy
                                // leaves the screen unchanged with no message.
                                Clipboard.SetText(sb.ToString(), TextDataFormat.Text);
                            }
                            catch
                            {
                            }
                        });
                }

                return this._copyToClipboardCommand;
            }
        }
    }
}
