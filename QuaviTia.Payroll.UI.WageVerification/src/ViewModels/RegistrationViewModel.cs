/*
 * Drives a registration screen that shows a captcha page in an embedded WebView2 browser and, once
 * the captcha is solved, registers the organisation and company and sets consent through a lazily
 * built payroll API session. Navigation stores the UI parameters, builds the browser and then
 * loads the captcha address fetched from the auth service. A response listener on the browser
 * catches the captcha POST reply, reads its t2 value and starts the registration chain. That chain
 * reports failures to analytics and an error dialog, then disposes the browser and closes the
 * shell window. The view's loaded command records that window and starts a ten-second timer, after
 * which the skip option appears.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Prism.Commands;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.WageVerification.Parameters;
using QuaviTia.Payroll.UI.WageVerification.Wrappers;
using QuaviTia.Payroll.WageVerification.Presentation;
using System;
using System.Diagnostics;
using System.Linq;
using System.Security;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using QuaviTia.Payroll.UI.Common;

namespace QuaviTia.Payroll.UI.WageVerification.ViewModels
{
    public class RegistrationViewModel : CommonViewModel, INavigationAware
    {
        /// <summary>
        /// Built on the first read of Api, and guarded by _apiLock together with its replacement in
        /// the setter.
        /// </summary>
        private IPayrollApi _api;
        private readonly object _apiLock = new object();
        private bool _isBusy;
        private string _busyText;
        /// <summary>
        /// One-shot timer: OnViewLoaded starts it and EnableHelp stops it on its first tick.
        /// </summary>
        private readonly DispatcherTimer _dispatchTimer;
        private bool _canShowSkip;
        private WebView2 _browser;
        private readonly SageDialogService _dialogService;
        /// <summary>
        /// Set from the first navigation parameter in OnNavigatedTo. While it is null, Api returns
        /// null and IsAccountant returns false.
        /// </summary>
        internal IWageVerificationUIParameters UIParameters;
        public RegistrationViewModel(SageDialogService dialogService)
        {
            IsBusy = false;
            _disposed = false;
            _dialogService = dialogService;
            ViewLoaded = new DelegateCommand<object>(OnViewLoaded);
            SkipCommand = new DelegateCommand(OnSkip);
            FindOutMoreHyperlinkCommand = new DelegateCommand(OnFindOutMore);
            _dispatchTimer = new DispatcherTimer();
        }

        public ICommand ViewLoaded { get; set; }
        public ICommand SkipCommand { get; set; }
        public ICommand FindOutMoreHyperlinkCommand { get; set; }
        public string Title => string.Empty;
        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }

        public string BusyText
        {
            get => _busyText;
            set => SetProperty(ref _busyText, value);
        }

        public bool CanShowSkip
        {
            get => _canShowSkip;
            set => SetProperty(ref _canShowSkip, value);
        }

        public WebView2 Browser
        {
            get => _browser;
            set => SetProperty(ref _browser, value);
        }
        internal NavigationContext NavigationContext { get; set; }
        /// <summary>
        /// Taken from the ViewLoaded command argument and stays null if that argument is not a
        /// Window. It is closed after registration, on dialog OK, or when the captcha address
        /// cannot be loaded.
        /// </summary>
        internal Window ShellWindow { get; set; }

        private bool IsAccountant()
        {
            // The lifted comparison gives false when UIParameters is null, so with no parameters
            // OnFindOutMore picks the non-accountant help id.
            return UIParameters?.CustomerType == 1;
        }

        /// <summary>
        /// A thread-safe API session instance that defers initialisation until required.
        /// </summary>
        internal IPayrollApi Api
        {
            get
            {
                // Double-checked locking: the unlocked test skips the lock once a session exists,
                // and the second test inside the lock stops two threads from both building one. A
                // SecurityException leaves _api null, so each later read retries the build and
                // callers must cope with a null result.
                if (_api == null && UIParameters != null)
                {
                    lock (_apiLock)
                    {
                        if (_api == null)
                        {
                            try
                            {
                                // The builder is configured with a copy of the API parameters, not
                                // the instance held by UIParameters.
                                _api = PayrollApiBuilder.CreateBuilder()
                                    .Configure(UIParameters.ApiParameters.Copy())
                                    .Build();
                            }
                            catch (SecurityException)
                            {
                                // License is invalid or expired.
                                // Don't throw any error, just don't instantiate the API
                                // and we'll check for nulls where the api will be used
                            }
                        }
                    }
                }

                return _api;
            }
            set
            {
                lock (_apiLock)
                {
                    // Replacing the session disposes the old one first, under the same lock, so
                    // assigning null in Dispose releases the current session.
                    _api?.Dispose();
                    _api = value;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            // Returning true means Prism reuses this view model for each navigation to the view
            // instead of creating a new one.
            return true;
        }

        public async void OnNavigatedTo(NavigationContext navigationContext)
        {
            NavigationContext = navigationContext;

            // Only the first navigation parameter is inspected. If it is not a
            // WageVerificationUIParameters, UIParameters keeps any earlier value.
            if (navigationContext.Parameters.FirstOrDefault().Value is WageVerificationUIParameters uiParameters)
            {
                UIParameters = uiParameters;
            }
            // InvokeAsync with an async lambda yields an operation whose result is the lambda's
            // Task. The double await therefore waits until the browser is fully initialised and
            // zoomed, so GetSTSToken never sets Source on a browser whose core is not ready.
            await await Dispatcher.CurrentDispatcher.InvokeAsync(async () =>
            {
                // A null browser folder selects the installed WebView2 runtime. The user data
                // folder sits under the local application data folder.
                CoreWebView2Environment environment =
                   await CoreWebView2Environment.CreateAsync(null,
                       System.IO.Path.Combine(Environment.GetFolderPath(
                               Environment.SpecialFolder.LocalApplicationData),
                           @"Sage\Payroll\Cache\WebView2"));
                Browser = new WebView2();
                // The handler is attached before EnsureCoreWebView2Async so that the completion
                // event, which attaches the response listener, is not missed.
                Browser.CoreWebView2InitializationCompleted += Browser_CoreWebView2InitializationCompleted;
                await Browser.EnsureCoreWebView2Async(environment);
                Browser.ZoomFactor = 0.9;
            });

            GetSTSToken();
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {

        }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void SageCaptcha(string t2)
        {
            Browser.Visibility = Visibility.Hidden;
            IsBusy = true;
            BusyText = "Please wait...";
            // The page is hidden and the busy overlay shown before registration starts.
            // RegisterOrganisation is not awaited, so this returns to the browser event at once.
            _ = RegisterOrganisation(t2);
        }

        internal void GetSTSToken()
        {
            try
            {
                // Throws when UIParameters or the API session is null, for example after a
                // SecurityException while building it; the catch below handles that. request.Data
                // becomes the browser source.
                var request = Api.GetController<IAuthServiceController>().GetSTSCaptchaUrl(UIParameters.ApiParameters.AccountNumber,UIParameters.ApiParameters.SerialNumber);
                // Source must be set on the browser's own dispatcher thread, and Invoke blocks
                // until it is set.
                Browser.Dispatcher.Invoke(() =>
                {
                    Browser.Source = request.Data;
                });
            }
            catch (Exception generalEx)
            {
                // Api?. skips tracking when there is no session. The user then sees the error
                // dialog, the shell window closes and the browser is released.
                Api?.GetController<QuaviTia.Payroll.Shared.Presentation.IAnalyticsController>().TrackCompanyWageVerificationErrors("Get Captcha Url", generalEx.Message);
                ShowRegistrationErrorDialog();
                CloseWindow(ShellWindow);
                Browser?.Dispose();
            }
        }

        private async void CoreWebView2_WebResourceResponseReceived(object sender, CoreWebView2WebResourceResponseReceivedEventArgs e)
        {
            // Only a successful POST to an address containing the captcha endpoint path is read;
            // every other resource passes through untouched.
            if (e.Request.Method == "POST" && e.Response.StatusCode == 200 && e.Request.Uri.Contains("auth-v1/captcha"))
            {
                // The whole response body is read as text before deserialising, and the reader is
                // disposed when the method exits.
                using var reader = new System.IO.StreamReader(await e.Response.GetContentAsync());
                var responseBody = reader.ReadToEnd();

                try
                {
                    // The JSON property t2 maps to T2, so {"t2":"x"} gives T2 = "x". Malformed
                    // JSON, or a null result that then fails on .T2, is swallowed and the page
                    // stays open for another attempt.
                    var captchaResponse = System.Text.Json.JsonSerializer
                        .Deserialize<SageCaptchaResponseDto>(responseBody);
                    SageCaptcha(captchaResponse.T2);
                }
                // We don't have much control over the Captcha document with any error we receive here.
                // Just swallow the error and await more external collaboration.
                catch (Exception) { }
            }
        }

        private void Browser_CoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
        {
            Browser.Dispatcher.Invoke(() =>
            {
                // CoreWebView2 exists only once initialisation completes, so the response listener
                // can be attached only here, on the browser's dispatcher.
                Browser.CoreWebView2.WebResourceResponseReceived += CoreWebView2_WebResourceResponseReceived;
            });
        }
        [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        internal async Task RegisterOrganisation(string t2Token)
        {
            try
            {
                IsBusy = true;
                // First step: register the organisation with the auth service using the captcha
                // token, account number and company id. The later steps run only if this succeeds.
                var authServiceRegistrationResult = await Api.GetController<IAuthServiceController>().RegisterOrganisationAsync(t2Token, UIParameters.ApiParameters.AccountNumber, UIParameters.ApiParameters.CompanyId);
                if (authServiceRegistrationResult is not null && authServiceRegistrationResult.Succeeded)
                {
                    BusyText = "Registering your company...";

                    // Second step: register the company. Consent for all types is set only after
                    // this succeeds.
                    if ((await Api.GetController<IWageVerificationController>().RegisterCompanyForWageVerificationAsync()).Succeeded)
                    {
                        // SetConsentStatus is synchronous, and a failed result is tracked in
                        // analytics before the error dialog.
                        if (!(Api.GetController<IWageVerificationController>().SetConsentStatus(WageVerificationConsentType.All)).Succeeded)
                        {
                            Api.GetController<QuaviTia.Payroll.Shared.Presentation.IAnalyticsController>().TrackCompanyWageVerificationErrors("Set Consent Status", "Failed to set consent status");

                            ShowRegistrationErrorDialog();
                        }
                    }
                    else
                    {
                        ShowRegistrationErrorDialog();
                    }
                }
                else
                {
                    // The failure messages are joined with commas for the analytics record, so
                    // messages "a" and "b" become "a,b".
                    Api.GetController<QuaviTia.Payroll.Shared.Presentation.IAnalyticsController>().TrackCompanyWageVerificationErrors("Auth Service Registration", String.Join(",", authServiceRegistrationResult.Messages)) ;
                    ShowRegistrationErrorDialog();
                }
            }
            catch (Exception e)
            {
                // Any exception from the chain is tracked under the same label as an auth failure
                // and then shown to the user.
                Api.GetController<QuaviTia.Payroll.Shared.Presentation.IAnalyticsController>().TrackCompanyWageVerificationErrors("Auth Service Registration", e.Message);
                ShowRegistrationErrorDialog();
            }
            finally
            {
                // finally clears the busy flag through SafeInvokeAsync on both success and
                // failure.
                await SafeInvokeAsync(() =>
                {
                    IsBusy = false;
                });
            }

            // Reached after success or a handled failure, so the browser is released and the shell
            // window closed whatever the outcome.
            Browser?.Dispose();
            await SafeInvokeAsync(() => CloseWindow(ShellWindow));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the managed path releases the API session, through the Api setter; the
                // browser is disposed on both paths.
                Api = null;
            }
            Browser?.Dispose();
            base.Dispose(disposing);
        }

        private void ShowRegistrationErrorDialog()
        {
            // Single-button info dialog whose callback closes the window when the result is OK.
            var parameters = new Params
            {
                ButtonType = DialogButtonType.Single,
                MainText = "There was a problem registering your company.",
                SubText = "Please try again later.",
                Size = DialogSize.Medium,
                Title = "Something went wrong",
                Type = DialogType.Info,
                ConfirmButtonText = "OK"
            };

            var pars = new DialogParameters();
            pars.Add("Parameters", parameters);
            // The dialog's owner is the application's main window, or null when there is no
            // current application.
            _dialogService.ShowDialog("DialogView", pars, DialogResultCallback, Application.Current?.MainWindow);
        }

        private void DialogResultCallback(IDialogResult dialogResult)
        {
            // Any result other than OK leaves the window open; for example, Cancel on the skip
            // dialog returns to the captcha page.
            if (dialogResult.Result == ButtonResult.OK)
            {
                Browser?.Dispose();
                CloseWindow(ShellWindow);
            }
        }

        private void OnViewLoaded(object obj)
        {
            if (obj is Window window)
            {
                ShellWindow = window;
            }

            // The ten-second delay holds back the skip option, and EnableHelp stops the timer on
            // its first tick so CanShowSkip is set once.
            _dispatchTimer.Interval = TimeSpan.FromSeconds(10);
            _dispatchTimer.Tick += EnableHelp;
            _dispatchTimer.Start();
        }

        private void EnableHelp(object sender, EventArgs e)
        {
            _dispatchTimer.Stop();
            CanShowSkip = true;
        }

        private void OnSkip()
        {
            // The skip is tracked as soon as the dialog opens, before the user confirms or
            // cancels. Confirming goes through DialogResultCallback and closes the window.
            Api.GetController<QuaviTia.Payroll.Shared.Presentation.IAnalyticsController>().TrackWageVerificationConsentSkipped();
            var parameters = new Params
            {
                ButtonType = DialogButtonType.OkCancel,
                MainText = "Please complete the reCAPTCHA to verify the screen and continue.",
                SubText = "If you're having trouble using the reCAPTCHA, you'll be asked to try again the next time you log in.",
                Size = DialogSize.Medium,
                Title = "Skip reCAPTCHA for now",
                Type = DialogType.Skip,
                ConfirmButtonText = "Skip",
                DismissButtonText = "Cancel"
            };

            var pars = new DialogParameters();
            pars.Add("Parameters", parameters);
            _dialogService.ShowDialog("DialogView", pars, DialogResultCallback, Application.Current.MainWindow);
        }

        private void OnFindOutMore()
        {
            // Picks the accountant or non-accountant help id from string resources and appends it
            // as the dest query value of the help redirect address.
            var key = ResourceHelper.GetString(IsAccountant() ? "WageVerification.Consent.LegalTextAccountant.HelpId" : "WageVerification.Consent.LegalTextDIY.HelpId");
            var helpUri = new Uri("https://www.sage.co.uk/desktop/redirect.aspx?dest=" + key);
            // UseShellExecute set to true hands the address to the system's default handler
            // instead of starting it as an executable.
            Process.Start(new ProcessStartInfo(helpUri.AbsoluteUri) { UseShellExecute = true });
        }
    }
}
