using System;
using System.Windows;
using Common.Services.Interfaces.CloudId;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Landing;
using QuaviTia.Payroll.UI.WageVerification.Parameters;
using System.IO;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using QuaviTia.Payroll.UI.Module.Views;
using QuaviTia.Payroll.UI.Module.ViewModels;
using QuaviTia.Payroll.API;
using System.Security;
using Sage.DesignSystem.Theme;
using System.Linq;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.UI.Module
{
	/// <summary>
	/// Entry Point for the API
	/// </summary>
	public class PayrollApiModule : IPayrollApiModule, IDisposable
	{
		readonly ILauncher _launcher;
		private readonly bool _usingAtlas;

		/// <summary>
		/// The string dictionary this module merges into the current application and removes on
		/// Dispose.
		/// </summary>
		private static readonly Uri GeneralStringsSource = new Uri("pack://application:,,,/QuaviTia.Payroll.UI.Module;component/Resources/GeneralStrings.xaml", UriKind.Absolute);

		/// <summary>
		/// Takes the launcher as given and hooks no assembly resolver, so tests or debug callers
		/// can supply their own launcher.
		/// </summary>
		internal PayrollApiModule(ILauncher launcher, bool usingAtlas = false)
		{
			_launcher = launcher;
			_usingAtlas = usingAtlas;
		}

		internal PayrollApiModule(bool usingAtlas = false)
		{
			_usingAtlas = usingAtlas;

			// Registered before any screen type is touched, so dependencies the host cannot find
			// are looked up through this module's references and its own folder.
			AppDomain.CurrentDomain.AssemblyResolve += ResolveEventHandler;

			ILauncher launcher = (usingAtlas == false) ? new Launcher() : new LauncherAtlas();
			_launcher = launcher;
		}

		/// <summary>
		/// Creates the API class
		/// </summary>
		/// <returns></returns>
		public static PayrollApiModule Create(bool usingAtlas = false)
		{
			var payrollApiModule = new PayrollApiModule(usingAtlas);
			// With no WPF application running yet, the strings are not merged here;
			// LoadStringResources does that later on demand.
			if (Application.Current != null)
			{
				var generalStrings = new SharedResourceDictionary
				{
					Source = GeneralStringsSource,
				};
				// True when no merged dictionary already has this source, so repeated calls to
				// Create add the strings only once.
				bool resourceDictionaryExists = Application.Current.Resources.MergedDictionaries.All(r => r.Source != generalStrings.Source);

			if (resourceDictionaryExists)
				{
					Application.Current.Resources.MergedDictionaries.Add(generalStrings);
				}
			}
		
			return payrollApiModule;
		}

		public static PayrollApiModule CreateDebug(bool usingAtlas = false)
		{
			ILauncher launcher = (usingAtlas == false) ? new Launcher() : new LauncherAtlas();
			return new PayrollApiModule(launcher, usingAtlas);
		}

		/// <summary>
		/// Displays the Landing UI as a modal dialog
		/// </summary>
		/// <param name="uiParameters"></param>
		/// <param name="parent"></param>
		[ExcludeFromCodeCoverage]
		public void Landing(Landing.ILandingUIParameters uiParameters, IntPtr parent)
		{
			// An empty or null token means sign-in did not complete, and nothing is launched.
			var cloudIdToken = GetCloudIDToken(uiParameters.PayrollUserId, uiParameters.ApiParameters.PayrollUsername, uiParameters.ApiParameters.CompanyId, parent);

			if (!string.IsNullOrEmpty(cloudIdToken))
			{
				if (_usingAtlas)
				{
					// The parameters are copied so the launched screen never shares the caller's
					// mutable object.
					var atlasParameters = new Employees.HR.LandingAuthenticatedUIParameters(cloudIdToken, uiParameters.PayrollUserId, uiParameters.PreserveCache, uiParameters.ApiParameters.Copy());
					_launcher.Launch(typeof(Employees.HR.Views.LandingView), parent, atlasParameters);
				}
				else
				{
					var parameters = new LandingAuthenticatedUIParameters(cloudIdToken, uiParameters.PayrollUserId, uiParameters.PreserveCache, uiParameters.ApiParameters.Copy());
					_launcher.Launch(typeof(Landing.Views.LandingView), parent, parameters);
				}
			}
		}

		/// <summary>
		/// Launches the wage verification consent UI but only if it hasn't been completed
		/// </summary>
		/// <param name="uiParameters"></param>
		/// <paramref name="customerType"/>
		/// <param name="parent"></param>
		public void WageVerificationConsent(IUIParameters uiParameters, int customerType, IntPtr parent)
		{
			var settings = PayrollSettings.FromFile();
			
			// The settings file can switch the prompt off, and the demo database never gets it.
			if (!settings.WageVerification.Bypass && !IsDemoData(uiParameters.ApiParameters.PayrollMdbPath))
			{
				var registrationParameters = new WageVerification.Parameters.WageVerificationUIParameters(customerType, true, uiParameters.ApiParameters.Copy());

				IPayrollApi payrollApi = null;

				try
				{
					LoadStringResources();
					// The API is built from its own copy of the parameters and is always disposed
					// in the finally block, even when the consent check throws.
					payrollApi = PayrollApiBuilder.CreateBuilder().Configure(uiParameters.ApiParameters.Copy()).Build();

					// Compared with true explicitly, so a null result counts as no consent
					// required.
					if (payrollApi.GetController<QuaviTia.Payroll.WageVerification.Presentation.IWageVerificationController>().RequiresConsent().Data == true)
					{
						_launcher.Launch(typeof(QuaviTia.Payroll.UI.WageVerification.Views.RegistrationView), parent, registrationParameters);
					}
				}
				catch(SecurityException)
				{

				}
				finally
				{
					payrollApi?.Dispose();
				}
			}
		}

		/// <summary>
		/// Launches the wage verification consent UI to manage an existing consent
		/// </summary>
		/// <param name="uiParameters"></param>
		/// <paramref name="customerType"/>
		/// <param name="parent"></param>
		public void WageVerificationManageExistingConsent(IUIParameters uiParameters, int customerType, IntPtr parent)
		{
			var settings = PayrollSettings.FromFile();

			if (!settings.WageVerification.Bypass && !IsDemoData(uiParameters.ApiParameters.PayrollMdbPath))
			{
				var registrationParameters = new WageVerification.Parameters.WageVerificationUIParameters(customerType, true, uiParameters.ApiParameters.Copy());
				try
				{
					LoadStringResources();
					_launcher.Launch(typeof(QuaviTia.Payroll.UI.WageVerification.Views.RegistrationView), parent, registrationParameters);
				}
				catch (SecurityException)
				{

				}			
			}

		}

		public void RegisterForWageVerification(IWageVerificationUIParameters uiParameters, IntPtr parent)
		{
			var settings = PayrollSettings.FromFile();
			if (!settings.WageVerification.Bypass && !IsDemoData(uiParameters.ApiParameters.PayrollMdbPath))
			{
					_launcher.Launch(typeof(QuaviTia.Payroll.UI.WageVerification.Views.RegistrationView), parent, uiParameters.CreateCopy());
			}
		}

		/// <summary>
		/// Display the subscription notice modal
		/// </summary>
		/// <param name="parent"></param>
		public void SubscriptionNotice(IntPtr parent)
		{
			var parameters = new Params
			{
				Type = DialogType.Message,
				IsResizable = false,
				Size = DialogSize.Small
			};
			_launcher.ShowSubscriptionNoticeDialog(parameters, parent);
		}

		/// <summary>
		/// Displays the Data Consent UI (If not agreed yet)
		/// </summary>
		/// <param name="uiParameters"></param>
		[ExcludeFromCodeCoverage]
		public void DataConsentSummary(Management.API.Interfaces.IManagementApiParameters uiParameters, IntPtr parent)
		{			
			// Loaded before the bypass check, so the strings are present even when the method
			// returns early.
			LoadStringResources();
			var settings = PayrollSettings.FromFile();
			if (settings.DataConsent.Bypass)
			{
				return;
			}

			UseManagementApi(uiParameters, (api) =>
			{
				// Blocks on the async call. Any exception, including one from a null result, is
				// swallowed by UseManagementApi, and no view is shown.
				var consent = api.GetController<Management.API.Interfaces.Controllers.IDataConsentController>().GetConsentAsync().Result.Data;
				if (!consent.Agreed)
				{
					_launcher.Launch(typeof(QuaviTia.Payroll.UI.DataCollectionSettings.Views.DataConsentView), parent, uiParameters);
				}
			});
		}

		[ExcludeFromCodeCoverage]
		public void ManageDataConsentSettings(Management.API.Interfaces.IManagementApiParameters uiParameters, IntPtr parent)
		{
			_launcher.Launch(typeof(DataCollectionSettings.Views.ManageSettingsView), parent, uiParameters);
		}

		/// <summary>
		/// Displays the UI for display of absence Notifications
		/// </summary>
		/// <param name="uiParameters"></param>
		[ExcludeFromCodeCoverage]
		public void DisplayAbsenceNotifications(IUIParameters uiParameters, IntPtr parent)
		{
			_launcher.Launch(typeof(AbsenceNotifications.Views.AbsenceNotificationsView), parent, uiParameters);
		}

		/// <summary>
		/// Displays the UI for the import of absence Notifications
		/// </summary>
		/// <param name="uiParameters"></param>
		[ExcludeFromCodeCoverage]
		public void ImportAbsenceNotifications(AbsenceNotifications.IAbsenceNotificationsUIParameters uiParameters, IntPtr parent)
		{
			_launcher.Launch(typeof(Import.Views.ImportAbsenceView), parent, uiParameters);
		}

		[ExcludeFromCodeCoverage]
		public void ShowJRSViewer(JRS.IJRSUIParameters uiParameters, IntPtr parent)
		{
			var parameters = new JRS.JRSUIParameters(uiParameters.ApiParameters.Copy());
			_launcher.Launch(typeof(JRS.Views.ClaimSubmissionsView), parent, parameters);
		}

		/// <summary>
		/// Launches a specific view
		/// </summary>
		/// <param name="uiParameters"></param>
		/// <param name="viewType"></param>
		/// <param name="parent"></param>
		[ExcludeFromCodeCoverage]
		public void LaunchModule(IUIParameters uiParameters, Type viewType, IntPtr parent)
		{
			// Throws ArgumentException when the parameters do not implement IUIParameters.
			var parameters = CopyParameters(uiParameters);
			_launcher.Launch(viewType, parent, parameters);
		}

		/// <summary>
		/// Shows a dialog box. All parameters are optional with the exception of Type which must be set. Some parameters only apply to certain dialog types. If something doesn't look right then please check the type of dialog and the parameters you are passing in
		/// </summary>
		/// <param name="parameters"></param>
		/// <param name="parent"></param>
		/// <returns></returns>
		public bool ShowDialog(IDialogParams parameters, IntPtr parent)
		{
			// The caller's dialog parameters are copied into the serializable Params type before
			// they reach the launcher.
			var copy = new Params
			{
				Type = parameters.Type,
				ButtonType = parameters.ButtonType,
				ConfirmButtonText = parameters.ConfirmButtonText,
				DismissButtonText = parameters.DismissButtonText,
				IsResizable = parameters.IsResizable,
				MainText = parameters.MainText,
				SageRedirectId = parameters.SageRedirectId,
				Size = parameters.Size,
				SubText = parameters.SubText,
				Title = parameters.Title,
				UseExpander = parameters.UseExpander,
			};
			// The cast throws if the launcher returns null.
			return (bool)_launcher.ShowDialog(copy, parent);
		}

		public void Dispose()
		{
			// Removes only the string dictionary this module merged into the current application.
			var mergedDictionaries = Application.Current?.Resources?.MergedDictionaries;
			if (mergedDictionaries != null)
			{
				foreach (var dictionary in mergedDictionaries.Where(r => r.Source == GeneralStringsSource).ToList())
				{
					mergedDictionaries.Remove(dictionary);
				}
			}
			_launcher?.Dispose();
		}

		[ExcludeFromCodeCoverage]
		internal void ImportAtlas(IntPtr parent, Employees.HR.Model.IImportUIParameters uiParameters)
		{
			_launcher.Launch(typeof(Employees.HR.Views.ImportView), parent, uiParameters);
		}

		[ExcludeFromCodeCoverage]
		internal void UpdateAtlas(IntPtr parent, Employees.HR.Interfaces.IUpdateUIParameters uiParameters)
		{
			_launcher.Launch(typeof(Employees.HR.Views.UpdateView), parent, uiParameters);
		}

		[ExcludeFromCodeCoverage]
		internal void Import(IntPtr parent, Import.Models.IImportUIParameters uiParameters)
		{
			_launcher.Launch(typeof(Import.Views.ImportView), parent, uiParameters);
		}

		[ExcludeFromCodeCoverage]
		internal void Update(IntPtr parent, Update.Interfaces.IUpdateUIParameters uiParameters)
		{
			_launcher.Launch(typeof(Update.Views.UpdateView), parent, uiParameters);
		}

		[ExcludeFromCodeCoverage]
		internal void ShowWageVerificationConsent(IWageVerificationUIParameters uiParameters, IntPtr parent)
		{
			var settings = PayrollSettings.FromFile();
			if (!settings.WageVerification.Bypass && !IsDemoData(uiParameters.ApiParameters.PayrollMdbPath))
			{
				_launcher.Launch(typeof(QuaviTia.Payroll.UI.WageVerification.Views.RegistrationView), parent, uiParameters);
			}
		}

		[ExcludeFromCodeCoverage]
		internal void ManageWageVerificationConsent(IWageVerificationUIParameters uiParameters, IntPtr parent)
		{
			var settings = PayrollSettings.FromFile();

			if(!settings.WageVerification.Bypass && !IsDemoData(uiParameters.ApiParameters.PayrollMdbPath))
			{
				_launcher.Launch(typeof(QuaviTia.Payroll.UI.WageVerification.Views.RegistrationView), parent, uiParameters);
			}
		}

		string GetCloudIDToken(string payrollUserId, string payrollUsername, string companyId, IntPtr parent)
		{
			if (string.IsNullOrEmpty(payrollUserId))
			{
				// With no user id, one is built from the username and company, for example
				// "jsmith" and "42" give "jsmith_42".
				payrollUserId = payrollUsername + "_" + companyId;
			}

			return _launcher.CloudIdLogin(parent, payrollUserId);
		}

		static Assembly ResolveEventHandler(object sender, ResolveEventArgs args)
		{
			try
			{
				Assembly assemblyToReturn = null;

				// here we are checking the current referenced of our executing assembly
				// for the missing assembly name.
				AssemblyName matchedAssemblyName = Array.Find(
					Assembly.GetExecutingAssembly().GetReferencedAssemblies(),
					a => a.Name == args.Name);

				if (matchedAssemblyName != null)
				{
					// the missing assembly is most likely
					// in our bin directory,load it using 
					// a standard References based strong name binding request.
					assemblyToReturn = Assembly.LoadFrom(matchedAssemblyName.CodeBase);
				}
				else
				{
					// Something we need is not referenced in this app and so we need to find it in the context of other modules
					string libPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));

					if (TryLoadFromLibPath(libPath, out var loadFrom))
					{
						return loadFrom;
					}
				}

				return assemblyToReturn;
			}
			catch (Exception)
			{
				// Some .dlls cannot be loaded by the Assembly.LoadFrom the ones in particular are
				// Sage.DataStore.Transport.dll and the dothojskdahdaknioao.dll(the obfuscated dnam3.dll)
				// dll. From what we have deduced Even in it's native form Assembly.LoadFrom cannot
				// load these dlls, THAT IS OK! Hence why this is empty; we don't want to stop execution
				// in that event - we just want .NET to carry on trying to satisfy the assembly via
				// other means.
				return null;
			}

			bool TryLoadFromLibPath(string directory, out Assembly loadFrom)
			{
				loadFrom = null;
				string fileName = args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll" : args.Name + ".dll";

				if (Directory.Exists(directory))
				{
					string filePath = Path.Combine(directory, fileName);
					if (File.Exists(filePath))
					{
						loadFrom = Assembly.LoadFrom(filePath);
						return true;
					}
				}

				return false;
			}
		}

		[ExcludeFromCodeCoverage]
		void UseManagementApi
		(
			Management.API.Interfaces.IManagementApiParameters moduleParameters,
			Action<Management.API.Interfaces.IPayrollManagementApi> action
		)
		{
			Management.API.Interfaces.IPayrollManagementApi api = null;

			try
			{
				// Built from the caller's parameters as they are, without a copy, and always
				// disposed in the finally block.
				api = new Management.API.PayrollManagementApi(moduleParameters);
				action(api);
			}
			catch (SecurityException)
			{
				//Licence exception so failed to authenticate
			} 
			catch (Exception)
			{

			}
			finally
			{
				api?.Dispose();
			}
		}

		void LoadStringResources()
		{
			var generalStrings = new SharedResourceDictionary
			{
				Source = GeneralStringsSource,
			};

			if (Application.Current == null)
			{
				// Creating an Application sets Application.Current. OnExplicitShutdown keeps it
				// alive after modal windows close, so later calls in the same process still work.
				var application = new Application() { ShutdownMode = ShutdownMode.OnExplicitShutdown };
			}

			bool resourceDictionaryExists = Application.Current.Resources.MergedDictionaries.All(r => r.Source != generalStrings.Source);

			if (resourceDictionaryExists)
			{
				Application.Current.Resources.MergedDictionaries.Add(generalStrings);
			}
		}

		static bool IsDemoData(string payrollMdbPath)
		{
			// Case-insensitive suffix match; a null path throws.
			return payrollMdbPath.EndsWith("demodata.mdb", true, System.Globalization.CultureInfo.InvariantCulture);
		}

		static object CopyParameters(object parameters)
		{
			if (parameters is IUIParameters uiParameters)
			{
				return uiParameters.CreateCopy();
			}

			throw new ArgumentException($"Unsupported parameter type. Expected IUIParameters or IModuleParameters, but received {parameters.GetType()}.", nameof(parameters));
		}

		/// <summary>
		/// Serializable so the dialog parameters can cross a serialization boundary inside the
		/// launcher.
		/// </summary>
		[Serializable]
		internal class Params : IDialogParams
		{
			public DialogType Type { get; set; }
			public DialogButtonType ButtonType { get; set; }
			public DialogSize Size { get; set; }
			public string Title { get; set; }
			public string MainText { get; set; }
			public string SubText { get; set; }
			public string ConfirmButtonText { get; set; }
			public string DismissButtonText { get; set; }
			public string SageRedirectId { get; set; }
			public bool UseExpander { get; set; }
			public bool IsResizable { get; set; }
		}
	}
}
