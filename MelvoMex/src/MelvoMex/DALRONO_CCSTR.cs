/*
 * Holds the platform's GUIDs as string constants in hyphenated hex form without braces, grouped
 * loosely by component: service CLSIDs, other class and interface entries, and assembly entries.
 * Being const, the values can appear where C# needs compile-time constants, such as GuidAttribute
 * arguments, which a Guid field cannot. They are also copied into each referencing assembly at
 * build time, so changing one means rebuilding its users. DALRONO_CLSID parses a subset of them
 * into Guid fields by matching member names, and several ProgIDs in DALRONO_PRGID share member
 * names with entries here.
 */
namespace MelvoMex
{
	public static class DALRONO_CCSTR
	{
		//---------------------------------------------------------------------
		// public constant member of type string to hold GUIDs
		//---------------------------------------------------------------------
		public const string CalbeTroPlatform_Applications_Service = "99E8A8E7-FDA3-4BEE-92EA-4C70AC7BB211";
		/// <summary>
		/// Service CLSIDs from this one down to the script handler are parsed into Guid values by
		/// DALRONO_CLSID using the same member names.
		/// </summary>
		public const string CalbeTroPlatform_SoftwareUpdate_Service = "B0943DDE-57A2-47DF-BCFE-2F4D8F3C8185";
		/// <summary>
		/// SharedData_Service is separate from the SharedData SDataConfig entries further down, and
		/// only this one has a Guid field in DALRONO_CLSID.
		/// </summary>
		public const string CalbeTroPlatform_SharedData_Service = "34F67738-AF40-4B92-A558-71D549462B3A";
		public const string CalbeTroPlatform_UserInterface_Service = "8556F201-468F-46A4-9264-1EC120486206";
		public const string CalbeTroPlatform_ApplicationUserInterface_Service = "B695D237-F4AF-4D02-9574-4C5401D5A01C";
		public const string CalbeTroPlatform_Menu_Service = "09F9AEE4-9EB6-4150-8020-3ECC177E45D5";
		public const string CalbeTroPlatform_Pane_Service = "CE76D0E7-3C3A-4706-84F2-90A5E17AF21E";
		public const string CalbeTroPlatform_Image_Service = "967B242B-F8B6-4212-9251-F0859966BFC3";
		public const string CalbeTroPlatform_WindowManager_Service = "B2D7209F-816A-4FCC-B036-79BE74ADAB79";
		public const string CalbeTroPlatform_ShortcutBar_Service = "D4883214-4B43-414C-A5B3-8D649B170880";
		public const string CalbeTroPlatform_StatusBar_Service = "615C4936-41B2-4B9A-951B-88EFAE944EF1";
		public const string CalbeTroPlatform_ProgressBar_Service = "4866A5FA-8F79-4C75-8E4E-F568926815EA";
		public const string CalbeTroPlatform_AboutBox_Service = "CE688573-4C5B-4B73-9930-A635227E6E1E";
		public const string CalbeTroPlatform_CaptionBar_Service = "DC5B75AA-6824-485F-9D86-B04CA72DF464";
		public const string CalbeTroPlatform_Favourites_Service = "683B5D61-B996-490A-9480-3E079376C8EB";
		public const string CalbeTroPlatform_WebLink_Service = "3E69F1CA-41E5-45A0-BDF9-336EC939792F";
		public const string CalbeTroPlatform_ToolBar_Service = "02C16824-2C01-479C-9219-6C252D77B78A";
		public const string CalbeTroPlatform_SageCover_Service = "5DC80262-554D-4171-AA50-41C3048B07F3";
		/// <summary>
		/// Support_Service is a different constant from ISupportService below, and only this one is
		/// parsed into DALRONO_CLSID.
		/// </summary>
		public const string CalbeTroPlatform_Support_Service = "8D8CA250-B97E-47D9-BBC0-550C587DE257";
		/// <summary>
		/// Banner is listed here before InProductDiscovery, but after it in DALRONO_CLSID. The two
		/// classes are matched by name, not by position.
		/// </summary>
		public const string CalbeTroPlatform_Banner_Service = "E985B617-4446-4A43-9A17-B44C65DFA4E0";
		public const string CalbeTroPlatform_InProductDiscovery_Service = "6BB3C90B-2315-4EB2-9858-5186400E3C92";
		public const string CalbeTroPlatform_InProductDiscovery_ScriptHandler = "3A528F81-421A-49C3-AF33-3D42B1C48B17";
		/// <summary>
		/// None of the entries from here on has a Guid field in DALRONO_CLSID. Code needing a Guid
		/// must parse one itself with new Guid(string), which accepts this hyphenated format.
		/// </summary>
		public const string CalbeTroPlatformDotNet_IDotNetHelper = "AB854F7B-7CEA-4123-B637-6B108041D476";
		public const string CalbeTroPlatformDotNet_DotNetHelper = "54C80DC0-BD6D-428C-B1C0-EE5B1268057B";
		public const string CalbeTroPlatformDotNet_NotifyObject = "3C18C9D2-EE21-4266-BDC6-E372F3725D5D";
		public const string CalbeTroPlatformDotNet_Attributes = "A45E6244-2DBD-48BD-BF3A-9F5BA0C713F8";
		public const string CalbeTroPlatformDotNet_Services = "C927EA58-2317-4CC2-896F-AAC40B9ABE76";
		public const string CalbeTroPlatformDotNet_ExceptionLogger = "A8E62C00-1D65-4DE3-9EC0-36544B34BF41";
		public const string CalbeTroPlatformDotNet_DALRONOLogger = "A25C8BB5-8EEA-4DF0-9515-7D80A0BDD8F4";
		public const string CalbeTroPlatform_IPicture = "7BF80980-BF32-101A-8BBB-00AA00300CAB";
		public const string CalbeTroPlatformSharedData_SDataConfig = "EA286E06-CD00-4060-82B5-849216D457D6";
		public const string CalbeTroPlatformSharedData_SDataControlConfig = "B6648CCE-D7C2-4440-8CD2-099C7A2DDDFB";
		/// <summary>
		/// The BITS entries run through IBackgroundCopyCallback, and none of them has a ProgID or a
		/// Guid field in the other classes.
		/// </summary>
		public const string CalbeTroPlatformBITS_IBackgroundCopyManager = "5CE34C0D-0DC9-4C1F-897C-DAA1B78CEE7C";
		public const string CalbeTroPlatformBITS_IBackgroundCopyJob = "37668D37-507E-4160-9316-26306D150B12";
		public const string CalbeTroPlatformBITS_IBackgroundCopyJob2 = "54B50739-686F-45EB-9DFF-D6A9A0FAA9AF";
		public const string CalbeTroPlatformBITS_IBackgroundCopyError = "19C613A0-FCB8-4F28-81AE-897C3D078F81";
		public const string CalbeTroPlatformBITS_IEnumBackgroundCopyJobs = "1AF4F612-3B71-466F-8F58-7B6F73AC57AD";
		public const string CalbeTroPlatformBITS_IEnumBackgroundCopyFiles = "CA51E165-C365-424C-8D41-24AAA4FF3C40";
		public const string CalbeTroPlatformBITS_IBackgroundCopyFile = "01B7BD23-FB88-4A77-8490-5891D3E4653A";
		public const string CalbeTroPlatformBITS_IBackgroundCopyCallback = "97EA99C7-0186-4AD4-8DF9-C5B4E0ED6B22";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_Dummy = "BB0DDE40-1524-4120-AD5D-E0C0CC49088E";
		/// <summary>
		/// ISoftwareUpdateService through ISoftwareUpdateService4 are four separate constants with
		/// distinct values. Adding a numbered member leaves the earlier values untouched, so code
		/// compiled against an earlier one keeps its GUID.
		/// </summary>
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_ISoftwareUpdateService = "BBCD2F19-23BE-448A-BD24-3CCE30C0F06E";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_ISoftwareUpdateService2 = "35E3E626-BA7F-445C-B2C5-D7E46F1FD7A1";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_ISoftwareUpdateService3 = "50E93CFD-3071-47AF-9022-13DBA33B766E";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_ISoftwareUpdateService4 = "9B7DD865-4904-4E84-9CD6-5BAAC2AE7CF3";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_IProductFeedPair = "75B57B57-8E38-4B1C-B87F-0E7F34EDCE98";
		/// <summary>
		/// TestApplication shares its member name with a DALRONO_PRGID entry. The TestApp_ entries
		/// below use a shorter prefix and have no ProgID in that class.
		/// </summary>
		public const string CalbeTroPlatformTestApplication_TestApplication = "F7D9E2C0-0513-42C9-BE37-4B840D3D886E";
		public const string TestApp_IDotNetControlTestFormInterface = "32F247AC-5F1B-4648-A5D0-F57255F24238";
		public const string TestApp_IDotNetControlRecordInterface = "42E00735-58CD-464B-8706-1C2897FDE4C6";
		public const string TestApp_DotNetControlTestForm = "D72C3D89-DCE2-4CF7-8A08-5616BEE2EAA0";
		public const string TestApp_DotNetControlRecord = "BB136598-C33B-4C4F-BDA2-43A87A28ECEE";
		/// <summary>
		/// Persistence, Support and InProductDiscovery members are not grouped by component: others
		/// of each appear earlier or later in the list, so look up entries by name, not by
		/// position.
		/// </summary>
		public const string CalbeTroPlatformPersistence_KeyPath = "1D71C3F5-5800-48A0-AF2F-A9CA83C0DA98";
		public const string CalbeTroPlatformPersistence_IPersistence = "1A7158C2-5A88-4CA3-ABD8-9A43BA66418D";
		public const string CalbeTroPlatformSupport_ISupportService = "70589745-26AB-43F4-9BAE-2F9D935849FF";
		public const string CalbeTroPlatformSupportDataProvider_CoreDataProvider = "71F9D739-67B2-4263-B224-071142003023";
		public const string CalbeTroPlatformSupportDataProvider_IDataProvider = "C60A7F47-022F-4A6B-9133-21E97DF7C11E";
		public const string CalbeTroPlatformInProductDiscovery_IInProductDiscoveryService = "4C58929E-F36F-4C3B-B168-95AA8FB253FF";
		public const string CalbeTroPlatformInProductDiscovery_IWebContentController = "DCB0DD7C-701F-45FA-89FF-A30A090175BD";
		public const string CalbeTroPlatformBroker_BrokerURLValidation = "366E5DDD-3FDD-4678-9D6E-C4D9BE1DB1D9";
		public const string CalbeTroPlatformBroker_BrokerCredentialsValidation = "8A304027-709A-4466-A092-EC31E2D4B64A";
		public const string CalbeTroPlatformBroker_IBroker = "CDFFC2C4-28C3-414F-979B-F2F1DCBA02C5";
		/// <summary>
		/// This is the same value as the Guid attribute on the
		/// CalbeTro.Platform.Common.Assembly.V160 assembly, so changing one without the other
		/// leaves the two out of step. The _Assembly entries run in one block from here to
		/// Broker_Assembly, 25 in all. Two more, for ImportDataMapper and DotNetMessageHandler,
		/// appear further down.
		/// </summary>
		public const string CalbeTroPlatformCommon_Assembly = "F7DFED26-2960-4F70-BC5B-A33B3507F073";
		public const string CalbeTroPlatformSharedData_Assembly = "732649F4-94B0-4F68-B068-5510ABB3D0C6";
		public const string CalbeTroPlatformBITS_Assembly = "E4C2B0A7-FE9B-4569-991F-9DB1E2BF7E24";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesCommon_Assembly = "4E1E01BC-DD33-427D-AF8C-690E030711A9";
		public const string CalbeTroPlatformInstallationInstall_Assembly = "D0F46BCC-9DF7-455F-9AF7-456DC4350CE1";
		public const string CalbeTroPlatformInstallationTransfer_Assembly = "8634ABCB-7185-4450-88E9-5D2B3AE1AF06";
		public const string CalbeTroPlatformInstallationValidation_Assembly = "D36BC89A-E857-41F8-8BA2-90D26C5958F8";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesModel_Assembly = "8BEFDF6E-7C57-4D66-AB3B-B5903A7D1768";
		public const string CalbeTroPlatformInstallationSoftwareUpdatesUI_Assembly = "87609C4D-4D4E-4FDD-86C9-7008F4F8BAA1";
		public const string CalbeTroPlatformInstallationSoftwareUpdates_Assembly = "941883C6-15B1-4C71-9734-1A0CCC34820B";
		public const string CalbeTroPlatformTestApplication_Assembly = "E85134A5-486D-4DBB-9F22-D02C611F2F95";
		public const string CalbeTroPlatformTestForms_Assembly = "212C60FD-5DC3-4C31-A521-FB5FE939AE7C";
		public const string CalbeTroPlatformTestMobile_Assembly = "BADC940F-D661-44C0-86AF-4D29C9C77BBE";
		public const string CalbeTroPlatformSharedDataSDataConfig_Assembly = "BCC343E5-792C-4A53-A6F9-75B82A596F83";
		public const string CalbeTroPlatformSharedDataSDataConfigUtility_Assembly = "F97EC6E0-F927-46F7-A484-C1EF40C109EB";
		public const string CalbeTroPlatformPersistence_Assembly = "588A447F-DD3F-47F4-B64A-98867CBB13F7";
		public const string CalbeTroPlatformSupport_Assembly = "08C4D4EB-32CE-41BD-B284-0F9FEFCC0A25";
		public const string CalbeTroPlatformSupportModel_Assembly = "328DE9BE-2C0E-4FF4-A93C-7346B8598A66";
		public const string CalbeTroPlatformSupportUI_Assembly = "9D5A4557-4243-4C57-BDAF-12D2DAF675ED";
		public const string CalbeTroPlatformSupportDataProvider_Assembly = "B8738066-9B71-4AB4-99D7-46B5858DB579";
		public const string CalbeTroPlatformSupportDisplay_Assembly = "C51ACE00-B65A-4BDE-A494-59C415EF13BC";
		public const string CalbeTroPlatformSupportModelTest_Assembly = "51E9FF47-3D10-4141-9777-4337EC2ECE65";
		public const string CalbeTroPlatformInProductDiscovery_Assembly = "75A66418-7688-4556-834F-0477C882D712";
		public const string CalbeTroPlatformSDataSettings_Assembly = "A6710ADB-97CF-4D8D-961B-B07665D05027";
		public const string CalbeTroPlatformBroker_Assembly = "AC22E90A-C9B8-4C67-A536-5B0382FACEDC";
		/// <summary>
		/// ImportDataMapper numbered interfaces are kept as separate constants, like the
		/// ISoftwareUpdateService ones. This block also holds the ImportDataMapper _Assembly entry
		/// and ImportMapper, which shares its name with a DALRONO_PRGID entry.
		/// </summary>
		public const string CalbeTroImportDataMapper_IExcelFileServices = "1E68A382-CDC6-4997-A7F6-9F559F3B5A22";
		public const string CalbeTroImportDataMapper_IExcelWorkSheets = "9E99E6A2-586D-4FAD-8656-7492C76A0FAF";
		public const string CalbeTroImportDataMapper_IImportMapper = "2C6813FF-43B2-44CD-A702-8B4A9D435532";
		public const string CalbeTroImportDataMapper_IImportMapper2 = "17F498F2-3AAA-4CD8-A070-E003F89CEAEE";
		public const string CalbeTroImportDataMapper_IImportMappings = "10FD268C-1657-4E33-A7A6-CF908FA7F844";
		public const string CalbeTroImportDataMapper_IImportMappings2 = "49D1B1D8-C872-438B-8A4C-B8C27029AF27";
		public const string CalbeTroImportDataMapper_IInputColumns = "23B828E2-CBFA-45C4-BF33-2CCDB1DEA9F1";
		public const string CalbeTroImportDataMapper_Assembly = "3472BCCA-9316-4BA0-B30B-AD80E4298F4E";
		public const string CalbeTroImportDataMapper_ImportMapper = "F4836B5D-A3D5-4B7B-AD1B-7ABF24E3E6D7";
		/// <summary>
		/// The remaining entries sit outside any block. ICoreDataProvider here is apart from
		/// CoreDataProvider and IDataProvider above, and PersistenceHelper, ScriptManager and
		/// Broker share member names with DALRONO_PRGID entries.
		/// </summary>
		public const string CalbeTroPlatformSupportDataProviderInterfaces_ICoreDataProvider = "C6448179-70FA-499C-A64B-A44D08C2B3EB";
		public const string CalbeTroPlatformPersistence_PersistenceHelper = "25ED9DF2-D338-4BFD-AFE8-BA43FD2FF938";
		public const string CalbeTroPlatformSupportUI_ScriptManager = "6DFFFD35-D654-4B1D-8D72-8480D30F63BA";
		public const string CalbeTroPlatformBroker_Broker = "4475070D-A0BC-47A9-ABDB-F948D4D5AF6E";
		/// <summary>
		/// The DotNetMessageHandler trio closes the list with three different values: the
		/// I-prefixed entry, the plain one and its _Assembly entry. None of them has a ProgID in
		/// DALRONO_PRGID or a Guid field in DALRONO_CLSID.
		/// </summary>
		public const string CalbeTroPlatform_IDotNetMessageHandler = "63E21A50-3A53-44E4-9BB7-DE5B675A76EE";
		public const string CalbeTroPlatform_DotNetMessageHandler = "9207764D-6D43-4F2B-AA5B-12D5ABED2487";
		public const string CalbeTroPlatform_DotNetMessageHandler_Assembly = "99D447C6-A1C6-4665-BCA8-C2CF39B51601";
	}
}
