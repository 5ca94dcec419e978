/*
 * A remotable launcher that opens payroll modules and dialogs inside a host window given by a
 * native handle, and runs a cloud ID login on a dedicated STA thread. Launch, ShowDialog and
 * ShowSubscriptionNoticeDialog each create a bootstrapper through the lazily built factory, run
 * it, and then show their content. CloudIdLogin gets a token through LogInThreadSafe and maps the
 * response status into a Result. On failure it shows an error dialog built by
 * CreateCloudIdLoginDialogParams and returns null. InitializeLifetimeService registers this object
 * as the sponsor of its own remoting lease, and Dispose unregisters it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Threading;
using Prism.Modularity;
using QuaviTia.Payroll.API.Helpers;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Common.Views;
using QuaviTia.Payroll.UI.Employees.HR.Model;
using QuaviTia.Payroll.UI.Landing;
using QuaviTia.Payroll.UI.Module.Views;
using QuaviTia.Payroll.UI.SolviVan;
using QuaviTia.Payroll.UI.SolviVan.Interfaces;
using QuaviTia.Payroll.UI.WageVerification;
using Telerik.Windows.Automation.Peers;

namespace QuaviTia.Payroll.UI.Module
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    internal class LauncherAtlas : MarshalByRefObject, ILauncher, ISponsor, IDisposable
    {
        /// <summary>
        /// Stays null until BootstrapperFactory is first read, unless the internal constructor
        /// supplies it.
        /// </summary>
        private IBootstrapperFactory _bootstrapperFactory;
        private ICloudIdServiceWrapper _cloudIdServiceWrapper;

        /// <summary>
        /// Default constructor used by .NET remoting.
        /// </summary>
        public LauncherAtlas()
        {
            // Only this constructor sets the TLS version and turns off Telerik automation; the
            // internal constructor does neither.
            SecurityProtocolHelper.SetTLSVersion();
            DisableTelerikAutomation();
        }

        /// <summary>
        /// Builds the Launcher with an injected IBootstrapperFactory for testing purposes
        /// </summary>
        internal LauncherAtlas(IBootstrapperFactory mockBootstrapperFactory, ICloudIdServiceWrapper cloudIdServiceWrapper = null)
        {
            // A null argument here is replaced by a default instance when the matching property is
            // first read.
            _bootstrapperFactory = mockBootstrapperFactory;
            _cloudIdServiceWrapper = cloudIdServiceWrapper;
        }

        public IBootstrapperFactory BootstrapperFactory
        {
            // Creates the default factory on first read and reuses it afterwards.
            get => _bootstrapperFactory ?? (_bootstrapperFactory = new BootstrapperFactory());
        }

        /// <summary>
        /// Creates a CloudIdServiceWrapper on first read and keeps it for later reads.
        /// </summary>
        public ICloudIdServiceWrapper CloudIdServerWrapper
        {
            get => _cloudIdServiceWrapper ?? (_cloudIdServiceWrapper = new CloudIdServiceWrapper());
        }

        /// <summary>
        /// Returns the token on success and null otherwise; parent is used only as the owner of the
        /// error dialog. Exceptions from LogInThreadSafe propagate to the caller.
        /// </summary>
        public string CloudIdLogin(IntPtr parent, string userId)
        {
            var response = LogInThreadSafe(userId);
            var loginResult = new Result<string>();

            // A null response matches no case and falls to the default branch.
            switch (response?.Status)
            {
                case SolviVanStatus.Success:
                    loginResult.Succeeded = true;
                    loginResult.Data = response.Token;
                    break;
                case SolviVanStatus.LoginFailed:
                case SolviVanStatus.IntegratedLoginFailed:
                    loginResult.Messages = new List<string> { response.MessageTitle, response.AdditionalInfo };
                    break;
                default:
                    // Covers a null response and any status not listed above. The messages may
                    // then contain nulls, and the stored token is cleared.
                    loginResult.Messages = (new[] { response?.MessageTitle, response?.AdditionalInfo } as IEnumerable<string>).ToList();

                    // Clear the stored token
                    var exportContext = new ExportDocumentsContextFactory().GetContext(userId).SolviVanContext;
                    var solviVanHelper = new SolviVanHelper(exportContext);
                    // Wait blocks the calling thread until the token is cleared.
                    solviVanHelper.ClearToken().Wait();
                    break;
            }

            // loginResult is never null here, so this only tests Succeeded.
            if (loginResult?.Succeeded != true)
            {
                var cloudIdLoginParams = CreateCloudIdLoginDialogParams(loginResult);
                ((ILauncher)this).ShowDialog(cloudIdLoginParams, parent);
                return null;
            }

            return loginResult.Data;
        }

        /// <summary>
        /// Always returns null. args reaches the bootstrapper wrapped in Parameters.InArgs.
        /// </summary>
        public object Launch(Type moduleName, IntPtr parent, object args = null)
        {
            var progressWindow = new LoadingWindow();
            // Giving the loading window the host handle as owner lets CenterOwner center it over
            // the host window.
            var interopHelper = new WindowInteropHelper(progressWindow) { Owner = parent };
            progressWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            progressWindow.Show();

            try
            {
                var bootstrapper = BootstrapperFactory.CreateBootstrapper(parent, moduleName, new Parameters { InArgs = args });
                bootstrapper.Run();

                var assembly = Assembly.GetAssembly(moduleName);

                // Takes the first concrete class in moduleName's assembly that implements IModule
                // and instantiates it as ISageModule. It is null when no such class exists.
                var module = assembly?.GetTypes()
                    .Where(t => t.IsClass && !t.IsAbstract && typeof(IModule).IsAssignableFrom(t))
                    .Select(t => (ISageModule)Activator.CreateInstance(t))
                    .FirstOrDefault();

                bootstrapper.LoadModule(module);
                // The loading window stays open until the bootstrapper reports that the initial
                // view is shown.
                bootstrapper.ShowInitialView(() => { progressWindow.Close(); });

            }
            catch
            {
                // On any failure the loading window is hidden, not closed, and the exception is
                // rethrown unchanged.
                progressWindow.Hide();
                throw;
            }

            return null;
        }

        public object ShowDialog(IDialogParams parameters, IntPtr parent)
        {
            // Uses DialogView as the module type with no parameters and returns whatever the
            // bootstrapper's dialog returns.
            var bootstrapper = BootstrapperFactory.CreateBootstrapper(parent, typeof(DialogView), null);
            bootstrapper.Run();

            return bootstrapper.ShowDialog(parameters);
        }

        public object ShowSubscriptionNoticeDialog(IDialogParams parameters, IntPtr parent)
        {
            // Same sequence as ShowDialog, but with SubscriptionNoticeView as the module type.
            var bootstrapper = BootstrapperFactory.CreateBootstrapper(parent, typeof(SubscriptionNoticeView), null);
            bootstrapper.Run();

            return bootstrapper.ShowDialog(parameters);
        }

        /// <summary>
        /// Called when the object is initialized with an expandable lease. This ensures lease renewal exception has not occurred when the sponsor has already gone.
        /// </summary>
        /// <returns>An expandable ILease</returns>
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();

            // Lease times can only be changed while the lease is still in the Initial state, so
            // later calls leave them as they are.
            if (lease?.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.FromMinutes(1);
                lease.SponsorshipTimeout = TimeSpan.FromMinutes(2);
                lease.RenewOnCallTime = TimeSpan.FromSeconds(2);
            }

            // With this object registered as sponsor, an expiring lease asks Renewal for more time
            // instead of ending.
            lease?.Register(this);

            return lease;
        }

        // Used ISponsor interface to reinitialize the lease
        // Given time is 20 seconds
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public TimeSpan Renewal(ILease lease)
        {
            // Each sponsor request extends the lease by 20 seconds.
            return TimeSpan.FromSeconds(20);
        }

        public void Dispose()
        {
            (GetLifetimeService() as ILease)?.Unregister(this);
            // The lease can no longer call back into this object.
            GC.SuppressFinalize(this);
        }

        public Params CreateCloudIdLoginDialogParams(IResult<string> cloudIdLoginResult)
        {
            // MainText is the first message, or a fixed fallback when there are no messages.
            var loginDetailsError = new Params
            {
                ButtonType = DialogButtonType.OK,
                ConfirmButtonText = "OK",
                Size = DialogSize.Medium,
                Type = DialogType.Error,
                SageRedirectId = ResourceHelper.GetString("FindOutMoreError.Redirect"),
                Title = "Login Error",
                MainText = cloudIdLoginResult?.Messages?.Any() == true
                ? cloudIdLoginResult.Messages.ElementAt(0)
                : "An unknown error occurred logging into Sage Cloud ID"
            };

            // Messages after the first go into SubText. For example, {title, info} gives MainText
            // "title" and SubText "info" followed by two line breaks, because AppendLine adds one
            // after the explicit \r\n.
            if (cloudIdLoginResult?.Messages?.Count() >= 2)
            {
                var builder = new StringBuilder();

                for (var i = 1; i < cloudIdLoginResult.Messages.Count(); i++)
                {
                    builder.AppendLine($"{cloudIdLoginResult.Messages.ElementAt(i)}\r\n");
                }

                loginDetailsError.SubText = builder.ToString();
            }

            return loginDetailsError;
        }

        /// <summary>
        /// Runs the token request on a new STA thread with its own dispatcher and blocks the caller
        /// until that thread ends.
        /// </summary>
        private static ISolviVanResponse LogInThreadSafe(string userId)
        {
            var tcs = new TaskCompletionSource<(ISolviVanResponse, Exception)>();

            Thread staThread = new Thread(async () =>
            {
                var dispatcher = Dispatcher.CurrentDispatcher;
                // Invoke from the dispatcher's own thread runs the delegate at once, up to its
                // first await. The continuation resumes only when Dispatcher.Run starts pumping,
                // so Run must follow.
                dispatcher.Invoke(async () =>
                {
                    try
                    {
                        ISolviVanResponse response = null;
                        Exception exception = null;
                        try
                        {
                            var exportContext = new ExportDocumentsContextFactory().GetContext(userId).SolviVanContext;
                            var login = new SolviVanHelper(exportContext);
                            response = await login.GenerateToken(false, false);
                        }
                        catch (Exception e)
                        {
                            // The exception is captured rather than thrown so that it can be
                            // rethrown on the caller's thread.
                            exception = e;
                        }

                        tcs.SetResult((response, exception));
                    }
                    finally
                    {
                        // Shutting down after the result is set ends Dispatcher.Run, which ends
                        // the thread and releases Join.
                        dispatcher.BeginInvokeShutdown(DispatcherPriority.Normal);
                    }
                });
                Dispatcher.Run();
            });
            // The STA apartment lets WPF objects be created on this thread.
            staThread.SetApartmentState(ApartmentState.STA);
            staThread.IsBackground = true;
            staThread.Start();
            // Once Join returns, the task already has a result, so the Result reads below do not
            // block.
            staThread.Join();

            if (tcs.Task.Result.Item2 != null)
            {
                // An exception from token generation is thrown on the calling thread.
                throw tcs.Task.Result.Item2;
            }

            return tcs.Task.Result.Item1;
        }

        private static void DisableTelerikAutomation()
        {
            try
            {
                // If Telerik automation cannot be disabled, the error is only written to the
                // console and construction continues.
                AutomationManager.AutomationMode = AutomationMode.Disabled;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }
        }
    }

    /// <summary>
    /// Launch passes its args to the bootstrapper through InArgs.
    /// </summary>
    public class Parameters
    {
        public object InArgs { get; set; }
        public object OutArgs { get; set; }
    }
}
