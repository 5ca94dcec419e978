/*
 * Publishes the platform's COM identity constants in three static classes. DALRONO_CLSID turns
 * service CLSID strings from DALRONO_CCSTR into Guid values once, when the type is first touched.
 * DALRONO_PRGID holds version-qualified ProgID strings, and DALRONO_PLATFORM holds the version
 * number as both int and string constants. None of them holds mutable state. The string and int
 * members are compile-time constants, so referencing code gets the values baked in when it is
 * built and must be rebuilt to see a change.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using Microsoft.Win32;
using CrtImplementationDetails;


namespace MelvoMex
{
	/// <summary>
	/// Guid forms of the CoClass identifiers held as strings in DALRONO_CCSTR. A malformed string
	/// there throws a FormatException when this class first initialises.
	/// </summary>
	public static class DALRONO_CLSID
	{
		//---------------------------------------------------------------------
		// public static readonly member of type Guid identifying CoClass
		//---------------------------------------------------------------------
		public static readonly Guid CalbeTroPlatform_Applications_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_Applications_Service);
		/// <summary>
		/// Every field here parses the DALRONO_CCSTR constant of the same name, so a CLSID is
		/// changed in one place only.
		/// </summary>
		public static readonly Guid CalbeTroPlatform_SoftwareUpdate_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_SoftwareUpdate_Service);
		/// <summary>
		/// All of these Guids are parsed in the type initializer, so a FormatException from any one
		/// of them surfaces wrapped in a TypeInitializationException. The type then stays unusable
		/// for the AppDomain, and every later read of any field here fails, not just the malformed
		/// one.
		/// </summary>
		public static readonly Guid CalbeTroPlatform_SharedData_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_SharedData_Service);
		public static readonly Guid CalbeTroPlatform_UserInterface_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_UserInterface_Service);
		public static readonly Guid CalbeTroPlatform_ApplicationUserInterface_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_ApplicationUserInterface_Service);
		public static readonly Guid CalbeTroPlatform_Menu_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_Menu_Service);
		public static readonly Guid CalbeTroPlatform_Pane_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_Pane_Service);
		public static readonly Guid CalbeTroPlatform_Image_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_Image_Service);
		public static readonly Guid CalbeTroPlatform_WindowManager_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_WindowManager_Service);
		public static readonly Guid CalbeTroPlatform_ShortcutBar_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_ShortcutBar_Service);
		public static readonly Guid CalbeTroPlatform_StatusBar_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_StatusBar_Service);
		public static readonly Guid CalbeTroPlatform_ProgressBar_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_ProgressBar_Service);
		public static readonly Guid CalbeTroPlatform_AboutBox_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_AboutBox_Service);
		public static readonly Guid CalbeTroPlatform_CaptionBar_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_CaptionBar_Service);
		public static readonly Guid CalbeTroPlatform_Favourites_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_Favourites_Service);
		public static readonly Guid CalbeTroPlatform_WebLink_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_WebLink_Service);
		public static readonly Guid CalbeTroPlatform_ToolBar_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_ToolBar_Service);
		public static readonly Guid CalbeTroPlatform_SageCover_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_SageCover_Service);
		public static readonly Guid CalbeTroPlatform_Support_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_Support_Service);
		public static readonly Guid CalbeTroPlatform_InProductDiscovery_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_InProductDiscovery_Service);
		public static readonly Guid CalbeTroPlatform_InProductDiscovery_ScriptHandler = new Guid(DALRONO_CCSTR.CalbeTroPlatform_InProductDiscovery_ScriptHandler);
		/// <summary>
		/// Only the 22 service and script-handler strings get a Guid form here; the DotNet, BITS,
		/// persistence, assembly and other strings in DALRONO_CCSTR stay strings only.
		/// </summary>
		public static readonly Guid CalbeTroPlatform_Banner_Service = new Guid(DALRONO_CCSTR.CalbeTroPlatform_Banner_Service);
}

	/// <summary>
	/// Programmatic IDs registered for COM activation. Each embeds major version 16, which has to
	/// match DALRONO_PLATFORM.MAJOR_VERSION when the version changes.
	/// </summary>
	public static class DALRONO_PRGID
	{
		/// <summary>
		/// For example, this ID splits into DALRONO, 16, Platform, DotNet and DotNetHelper, with
		/// the major version always as the second segment.
		/// </summary>
		public const string CalbeTroPlatformDotNet_DotNetHelper = "DALRONO.16.Platform.DotNet.DotNetHelper";
		public const string CalbeTroPlatformSharedData_SDataConfig = "DALRONO.16.Platform.SharedData.SDataConfig";
		public const string CalbeTroPlatformSharedData_SDataControlConfig = "DALRONO.16.Platform.SharedData.SDataControlConfig";
		public const string CalbeTroPlatformSharedData_SharedDataService = "DALRONO.16.Platform.SharedData.SharedDataService";
		/// <summary>
		/// Registered for the Dummy class, whose CLSID string is in DALRONO_CCSTR under the same
		/// suffix.
		/// </summary>
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_Dummy = "DALRONO.16.Platform.Installation.SoftwareUpdates.Dummy";
		/// <summary>
		/// The string is not derived from the member name: the SoftwareUpdates segment of this name
		/// is absent from the ID, and for the Dummy ID it is the Common segment that is dropped.
		/// </summary>
		public const string CalbeTroPlatformInstallationSoftwareUpdates_SoftwareUpdateService = "DALRONO.16.Platform.Installation.SoftwareUpdateService";
		public const string CalbeTroPlatformTestApplication_TestApplication = "DALRONO.16.Platform.TestApplication";
		public const string CalbeTroPlatformPersistence_PersistenceHelper = "DALRONO.16.Platform.Persistence.PersistenceHelper";
		public const string CalbeTroPlatformSupport_SupportService = "DALRONO.16.Platform.Support.SupportService";
		public const string CalbeTroPlatformSupportUI_ScriptManager = "DALRONO.16.Platform.Support.UI.ScriptManager";
		public const string CalbeTroPlatformSupportDataProvider_CoreDataProvider = "DALRONO.16.Platform.Support.DataProvider.CoreDataProvider";
		public const string CalbeTroPlatformInProductDiscovery_InProductDiscoveryService = "DALRONO.16.Platform.InProductDiscovery.InProductDiscoveryService";
		public const string CalbeTroPlatformInProductDiscovery_ScriptHandler = "DALRONO.16.Platform.InProductDiscovery.ScriptHandler";
		/// <summary>
		/// This member and the ones down to ImportMapper share their member names with
		/// DALRONO_CCSTR constants. SharedDataService, SoftwareUpdateService, SupportService and
		/// the two InProductDiscovery IDs above have no such same-named partner.
		/// </summary>
		public const string CalbeTroPlatformBroker_Broker = "DALRONO.16.Platform.Broker.Broker";
		public const string CalbeTroPlatformDotNet_NotifyObject = "DALRONO.16.Platform.DotNet.NotifyObject";
		public const string CalbeTroPlatformDotNet_Attributes = "DALRONO.16.Platform.DotNet.Attributes";
		public const string CalbeTroPlatformDotNet_Services = "DALRONO.16.Platform.DotNet.Services";
		public const string CalbeTroPlatformDotNet_ExceptionLogger = "DALRONO.16.Platform.DotNet.ExceptionLogger";
		public const string CalbeTroPlatformDotNet_DALRONOLogger = "DALRONO.16.Platform.DotNet.DALRONOLogger";
		public const string CalbeTroImportDataMapper_ImportMapper = "DALRONO.16.ImportDataMapper.ImportMapper";
		/// <summary>
		/// The last three have no same-named member in DALRONO_CCSTR, and the
		/// ApplicationRegistration and Attributes IDs also drop the C that their member names
		/// carry.
		/// </summary>
		public const string CalbeTroPlatform_ConfigurationAddInRegistration = "DALRONO.16.Platform.ConfigurationAddInRegistration";
		public const string CalbeTroPlatform_CApplicationRegistration = "DALRONO.16.Platform.ApplicationRegistration";
		public const string CalbeTroPlatform_CAttributes = "DALRONO.16.Platform.Attributes";
	}
	
	public static class DALRONO_PLATFORM
	{
		public const int MAJOR_VERSION = 16;
		public const string MAJOR_VERSION_STR = "16";

		public const string MINOR_VERSION_STR = "0";
		public const int MINOR_VERSION = 0;

		public const string BUILD_NUMBER_STR = "205";
		public const int BUILD_NUMBER = 205;

		public const string REVISION_NUMBER_STR = "0";
		public const int REVISION_NUMBER = 0;

		public const string COMPLETE_VERSION_STR = "16.0.205.0";

		public const string ASSEMBLY_VERSION_STR = "16.0.0.0";
	}
}
