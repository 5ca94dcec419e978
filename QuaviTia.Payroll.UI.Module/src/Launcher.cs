/*
 * Entry point that a host calls, possibly across an AppDomain boundary since it derives from
 * MarshalByRefObject, to run payroll UI views and dialogs over a native parent window. Launch
 * shows a loading window, runs a Bootstrapper for the view type, loads the first module class in
 * the view's assembly and blocks until the view closes. ShowDialog and
 * ShowSubscriptionNoticeDialog run a fresh Bootstrapper per call. CloudIdLogin returns a token or
 * shows an error through ShowDialog. The object sponsors its own remoting lease until it is
 * disposed.
 */
using Common.Services.Interfaces.CloudId;
using QuaviTia.Payroll.API.Helpers;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Common.Views;
using QuaviTia.Payroll.UI.Module.Views;
using QuaviTia.Services.CloudID;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Security.Permissions;
using System.Text;
using System.Windows;
using System.Windows.Interop;
using Telerik.Windows.Automation.Peers;

namespace QuaviTia.Payroll.UI.Module
{
    [Serializable]
    [ExcludeFromCodeCoverage]
    internal class Launcher : MarshalByRefObject, ILauncher, ISponsor, IDisposable
    {
        private IBootstrapperFactory _bootstrapperFactory;
        private ICloudIdServiceWrapper _cloudIdServiceWrapper;

        /// <summary>
        /// Sets the TLS version and turns off Telerik UI automation; the internal constructor skips
        /// both steps.
        /// </summary>
        public Launcher()
        {
            SecurityProtocolHelper.SetTLSVersion();
            DisableTelerikAutomation();
        }
        /// <summary>
        /// Takes a replacement factory and wrapper; either one left null is created on first use by
        /// the properties below.
        /// </summary>
        internal Launcher(IBootstrapperFactory mockBootstrapperFactory, ICloudIdServiceWrapper cloudIdServiceWrapper = null)
        {
            _bootstrapperFactory = mockBootstrapperFactory;
            _cloudIdServiceWrapper = cloudIdServiceWrapper;
        }

        public IBootstrapperFactory BootstrapperFactory
        {
            get
            {
                if (_bootstrapperFactory == null)
                {
                    _bootstrapperFactory = new BootstrapperFactory();
                }
                return _bootstrapperFactory;
            }
        }

        public ICloudIdServiceWrapper CloudIdServerWrapper
        {
            get
            {
                if (_cloudIdServiceWrapper == null)
                {
                    _cloudIdServiceWrapper = new CloudIdServiceWrapper();
                }
                return _cloudIdServiceWrapper;
            }
        }

        /// <summary>
        /// Returns the Cloud ID token when the status is LoggedIn; otherwise it shows an error
        /// dialog owned by parent and returns null.
        /// </summary>
        public string CloudIdLogin(IntPtr parent, string userId)
        {
            RuntimeSettings.Instance.UserId = userId;
            var cloudIdContext = RuntimeSettings.Instance.GetCloudIdContext();

            var cloudIDResponse = CloudIdServerWrapper.CloudIdLogin(cloudIdContext);

            Result<string> cloudIdLoginResult = new Result<string>();
            if (cloudIDResponse?.Status == CloudIdStatus.LoggedIn)
            {
                cloudIdLoginResult.Succeeded = true;
                cloudIdLoginResult.Data = cloudIDResponse.Token;
            }
            else
            {
                // We have an issue logging in via Cloud ID
                switch (cloudIDResponse?.Status)
                {
                    // Faulted or cancelled logins keep the cached token; cloudIDResponse is
                    // non-null here because its status matched.
                    case CloudIdStatus.AuthenticationFaulted:
                    case CloudIdStatus.AuthenticationCancelled:
                        cloudIdLoginResult.Messages = new List<string> { cloudIDResponse.MessageTitle, cloudIDResponse.AdditionalInfo };
                        break;
                    // Any other status, or a null response, also clears the cached token; with a
                    // null response both messages are null.
                    default:
                        cloudIdLoginResult.Messages = new List<string> { cloudIDResponse?.MessageTitle, cloudIDResponse?.AdditionalInfo };
                        CloudIdServerWrapper.ClearCloudIdToken(cloudIdContext);
                        break;
                }
            }

            // True exactly when Succeeded is false; the dialog's OK result is ignored.
            if (!cloudIdLoginResult?.Succeeded == true)
            {
                var cloudIdLoginDialogParams = CreateCloudIdLoginDialogParams(cloudIdLoginResult);

                _ = ShowDialog(cloudIdLoginDialogParams, parent);
                return null;
            }

            return cloudIdLoginResult.Data;
        }


        /// <summary>
        /// Always returns null; the call blocks until the view's main window closes.
        /// </summary>
        public object Launch(Type moduleName, IntPtr parent, object args = null)
        {
            LoadingWindow progressWindow = new LoadingWindow();
            WindowInteropHelper helper = new WindowInteropHelper(progressWindow);
            // Owning the loading window by parent keeps it centred over and above the host window.
            helper.Owner = parent;
            progressWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            progressWindow.Show();

            try
            {
                Bootstrapper bootstrapper = BootstrapperFactory.CreateBootstrapper(parent, moduleName, new Parameters { InArgs = args });

                bootstrapper.Run();
                // Picks the first concrete IModule class in the assembly that declares the view.
                // The cast throws when that class is not an ISageModule, and a null module makes
                // LoadModule do nothing.
                var module = Assembly.GetAssembly(moduleName)
                                     ?.GetTypes()
                                     .Where(t => t.IsClass && !t.IsAbstract && typeof(Prism.Modularity.IModule).IsAssignableFrom(t))
                                     .Select(t => (ISageModule)Activator.CreateInstance(t))
                                     .FirstOrDefault();
                bootstrapper.LoadModule(module);
                // The callback closes the loading window once navigation is requested, just before
                // the main window blocks.
                bootstrapper.ShowInitialView(() => { progressWindow.Close(); });
            }
            catch
            {
                // On any failure the loading window is hidden rather than closed, and the
                // exception is rethrown unchanged.
                progressWindow.Hide();
                throw;
            }
            return null;
        }

        public object ShowDialog(IDialogParams parameters, IntPtr parent)
        {
            // No Parameters are given, so only ShowDialog, not ShowInitialView, can be used on
            // this bootstrapper.
            Bootstrapper bootstrapper = BootstrapperFactory.CreateBootstrapper(parent, typeof(DialogView));
            bootstrapper.Run();
            // Returns the boxed bool from Bootstrapper.ShowDialog.
            return bootstrapper.ShowDialog(parameters);
        }

        public object ShowSubscriptionNoticeDialog(IDialogParams parameters, IntPtr parent)
        {
            Bootstrapper bootstrapper = BootstrapperFactory.CreateBootstrapper(parent, typeof(SubscriptionNoticeView));
            bootstrapper.Run();
            return bootstrapper.ShowDialog(parameters);
        }

        /// <summary>
        /// Lease times are set only while the lease is still Initial. With these values the object
        /// lives for one minute, and each remote call extends the lease to at least two seconds
        /// left. The object registers as its own sponsor, so on expiry the lease calls Renewal.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            ILease lease = (ILease)base.InitializeLifetimeService();
            if (lease != null && lease.CurrentState == LeaseState.Initial)
            {
                lease.InitialLeaseTime = TimeSpan.FromMinutes(1);
                lease.SponsorshipTimeout = TimeSpan.FromMinutes(2);
                lease.RenewOnCallTime = TimeSpan.FromSeconds(2);
            }
            lease?.Register(this);
            return lease;
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public TimeSpan Renewal(ILease lease)
        {
            // Each renewal grants twenty more seconds, so the object stays alive until Dispose
            // unregisters it.
            return TimeSpan.FromSeconds(20);
        }

        /// <summary>
        /// Removing the sponsorship lets the lease expire normally.
        /// </summary>
        public void Dispose()
        {
            (GetLifetimeService() as ILease)?.Unregister(this);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Uses the first message as the main text and each later message as a line of SubText. For
        /// example, Messages ["Title", "Info"] gives MainText "Title" and SubText "Info" followed
        /// by two line breaks, since AppendLine adds one after the explicit \r\n. With no messages,
        /// a fixed unknown-error text is shown and SubText is left unset.
        /// </summary>
        public Params CreateCloudIdLoginDialogParams(IResult<string> cloudIdLoginResult)
        {
            var cloudIdLoginParams = new Params
                                     {
                                         MainText = cloudIdLoginResult?.Messages?.Any() == true ? cloudIdLoginResult.Messages.ElementAt(0) : "An unknown error occurred logging into Sage Cloud ID",
                                         SageRedirectId = ResourceHelper.GetString("FindOutMoreError.Redirect"),
                                         ButtonType = DialogButtonType.OK,
                                         ConfirmButtonText = "OK",
                                         Size = DialogSize.Small,
                                         Title = "Login Error",
                                         Type = DialogType.Error,
                                     };

            if (cloudIdLoginResult?.Messages?.Count() >= 2)
            {
                StringBuilder subMessageBuilder = new StringBuilder();
                for (int i = 1; i < cloudIdLoginResult.Messages.Count(); i++)
                {
                    subMessageBuilder.AppendLine(cloudIdLoginResult.Messages.ElementAt(i) + "\r\n");
                }
                cloudIdLoginParams.SubText = subMessageBuilder.ToString();
            }

            return cloudIdLoginParams;
        }

        /// <summary>
        /// Resolves a missing assembly from the referenced assemblies, falling back to the 'Lib' subfolder.
        /// This prevents any issues if the host application has already loaded a different version of the dll.
        /// </summary>
        private static Assembly ResolveEventHandler(object sender, ResolveEventArgs args)
        {
            try
            {
                Assembly assembly = null;
                // An exact name match among this assembly's references is loaded from its
                // CodeBase.
                AssemblyName missingAssembly = Array.Find(Assembly.GetExecutingAssembly().GetReferencedAssemblies(), a => a.Name == args.Name);
                if (missingAssembly != null)
                {
                    assembly = Assembly.LoadFrom(missingAssembly.CodeBase);
                }
                else
                {
                    var folder = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Lib");
                    // Keeps only the simple name before the first comma, e.g. "Foo,
                    // Culture=neutral" becomes "Foo.dll".
                    var assemblyName = args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll" : args.Name + ".dll";

                    if (Directory.Exists(folder))
                    {
                        var dllpath = Path.Combine(folder, assemblyName);
                        if (File.Exists(dllpath))
                        {
                            return Assembly.LoadFrom(dllpath);
                        }
                    }
                }
                return assembly;
            }
            catch (Exception)
            {
                // Returning null lets the runtime report the load failure as usual.
                return null;
            }
        }

        private void DisableTelerikAutomation()
        {
            try
            {
                AutomationManager.AutomationMode = AutomationMode.Disabled;
            }
            catch (Exception ex)
            {
                // A failure is only written to the console, so the launcher is still constructed.
                Console.WriteLine(ex);
            }
        }
    }
}
