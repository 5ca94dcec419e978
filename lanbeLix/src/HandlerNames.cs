/*
 * Holds the string names used to look up client handlers and per-page settings; the class has
 * constants only. ClientProxy matches these values against each handler's GetName() in a
 * case-sensitive dictionary. A constant therefore reaches a handler only when that handler reports
 * exactly the same string. Because these are const fields, referencing code compiles the literal
 * values in, so changing a value means rebuilding every assembly that uses it.
 */
namespace lanbeLix
{
    public class HandlerNames
    {
        // General Handlers
        public const string CloseHostWindow = "CloseHostWindow";
        /// <summary>
        /// ClientProxy asks the handler with this name for the path of the local page settings
        /// file. When no such handler is registered, client page versions, do-not-show flags and
        /// snooze dates are neither read nor saved.
        /// </summary>
        public const string LaunchpadSettingsFile = "LaunchpadSettingsFile";
        /// <summary>
        /// LaunchpadManager.GetUserSettings reads a file name from this handler and combines it
        /// with the local application data folder. Only names ending in .xml are used.
        /// </summary>
        public const string UserSettingsFile = "UserSettingsFile";
        /// <summary>
        /// Used as a per-page setting name, not a handler name. Its value differs from the field
        /// name, so settings files hold the key DoNotShowAgain. It is written as bool.FalseString
        /// and read back with bool.TryParse.
        /// </summary>
        public const string DontShowAgain = "DoNotShowAgain";
        public const string PayrollVersion = "PayrollVersion";
        public const string CompanyName = "CompanyName";
        public const string ProcessDate = "ProcessDate";
        public const string RtiStartDate = "RtiStartDate";
        public const string InvokeDialog = "InvokeDialog";
        public const string InvokeCompanyDialog = "InvokeCompanyDialog";
        public const string InvokeESubsSettingDialog = "InvokeESubsSettingDialog";
        /// <summary>
        /// Names like these are queried through ClientProxy.Handles, GetValue or Handle. A name
        /// with no registered handler gives false, an empty string or boxed false respectively. Two
        /// constants with the same value would reach the same handler.
        /// </summary>
        public const string EmployeeCount = "EmployeeCount";
        public const string TaxDistrict = "TaxDistrict";
        public const string TaxReference = "TaxReference";
        public const string AccountsOfficeReference = "AccountsOfficeReference";
        public const string TaxWeek = "TaxWeek";
        public const string TaxMonth = "TaxMonth";
        public const string TaxYear = "TaxYear";
        public const string InvokeRtiCentreDialog = "InvokeRtiCentreDialog";
        public const string ExternalLink = "ExternalLink";
        public const string InvokePayElementsDialog = "InvokePayElementsDialog";
        public const string ProductFeatureSet = "ProductFeatureSet";
        public const string InvokeEmployerAlignmentSubmissionDialog = "InvokeEmployerAlignmentSubmissionDialog";
        public const string InvokePensionSchemesDialog = "InvokePensionSchemesDialog";
        public const string InvokeHolidaySchemesDialog = "InvokeHolidaySchemesDialog";
        public const string InvokeNominalSettingsDialog = "InvokeNominalSettingsDialog";
        public const string InvokeBackupWizardDialog = "InvokeBackupWizardDialog";
        public const string InvokeAccessRightsDialog = "InvokeAccessRightsDialog";
        public const string InvokeInternetOptionsDialog = "InvokeInternetOptionsDialog";
        public const string InvokeHelpCentreDialog = "InvokeHelpCentreDialog";
        public const string InvokeCheckDataDialog = "InvokeCheckDataDialog";
        public const string PrintReport = "PrintReport";
        /// <summary>
        /// Also a per-page setting name. It holds a dd-MM-yyyy date written by
        /// ClientProxy.SetSnoozeDate, which LaunchpadManager clears to an empty string once the
        /// date has passed.
        /// </summary>
        public const string SnoozeUntil = "SnoozeUntil";
        public const string InvokeSSPLegislationDialog = "InvokeSSPLegislationDialog";
        public const string InvokeSPPLegislationDialog = "InvokeSPPLegislationDialog";
        /// <summary>
        /// LaunchWebHelp passes the page id to this handler as a decimal string and casts the
        /// returned object to bool.
        /// </summary>
        public const string WinHelpHandler = "WinHelpHandler";
        public const string InvokeAdvancedDataImport = "InvokeAdvancedDataImport";
        public const string ImportTypes = "ImportTypes";
        public const string CanRunExcel = "CanRunExcel";
        public const string CanRunWord = "CanRunWord";
        public const string CanRunOutlook = "CanRunOutlook";
        /// <summary>
        /// The field name and value differ, and matching uses the value, PlanRemindersHandler.
        /// </summary>
        public const string CreateOutlookReminders = "PlanRemindersHandler";
        public const string ExportAEPlanToExcel = "ExportAEPlanToExcel";
        public const string RunMailMerge = "RunMailMerge";
        public const string StagingDate = "StagingDate";
        public const string TPRStagingDate = "TPRStagingDate";
        public const string TPRStagingDateLocked = "TPRStagingDateLocked";
        public const string InvokeSalaryReviewDialog = "InvokeSalaryReviewDialog";
        public const string LaunchFPSViewer = "LaunchFPSViewer";
        public const string InvokePensionCorrespondenceDialog = "InvokePensionCorrespondenceDialog";
        public const string InvokeWorkerPostponementDialog = "InvokeWorkerPostponementDialog";
        public const string PensionModuleAvailable = "PensionModuleAvailable";
        public const string IsOutlookRunning = "IsOutlookRunning";
        public const string IsTieredPensionsAvailable = "IsTieredPensionsAvailable";
        public const string InvokeTPInitialSetupDialog = "InvokeTPInitialSetupDialog";
        public const string IsPaymentsAvailable = "IsPaymentsAvailable";
        public const string IsPayslipsAvailable = "IsPayslipsAvailable";
        public const string IsPayslipsLicensed = "IsPayslipsLicensed";
        public const string InvokeAPGlobalChangesDialog = "InvokeAPGlobalChangesDialog";
        public const string InvokeEmployeeDialogAnalysisTab = "InvokeEmployeeDialogAnalysisTab";
        public const string InvokePreUpdateReportsDialogAPFolder = "InvokePreUpdateReportsDialogAPFolder";
        public const string OnlinePayslipsSerialNumber = "OnlinePayslipsSerialNumber";
        public const string PayrollAccountNumber = "PayrollAccountNumber";
        public const string PayrollSerialNumber = "PayrollSerialNumber";
        public const string DownloadFile = "DownloadFile";
        public const string FileBrowser = "FileBrowser";
        public const string ApplicationPath = "ApplicationPath";
        public const string BuildVersion = "BuildVersion";
        public const string EYUFix = "EYUFix";
        public const string FPSFix = "FPSFix";
        public const string ContractedOutEmployeesCount = "ContractedOutEmployeesCount";
        public const string ApprenticesCount = "ApprenticesCount";
        public const string ApplicationVersion = "ApplicationVersion";
        /// <summary>
        /// As above, a handler must report the value PensionPAYEScheme, not the field name.
        /// </summary>
        public const string IsPensionPAYEScheme = "PensionPAYEScheme";
        public const string RTWExpiredEmployeesCountHandler = "RTWExpiredEmployeesCountHandler";
        public const string RTWExpiresTodayEmployeesCountHandler = "RTWExpiresTodayEmployeesCountHandler";
        public const string RTWExpiresWithinThirtyDaysEmployeesCountHandler = "RTWExpiresWithinThirtyDaysEmployeesCountHandler";
        public const string IsEmployeeBenefitsLicensed = "IsEmployeeBenefitsLicensed";
        public const string EPSIssue2015 = "EPSIssue2015";
        public const string MaxCompanyCount = "MaxCompanyCount";
        public const string ManagerWithoutSecurityQA = "ManagerWithoutSecurityQA";
        /// <summary>
        /// These five fields have values that differ from their names; the values are what handlers
        /// must return from GetName().
        /// </summary>
        public const string CrDate = "CyclicalDate";
        public const string CrDateLocked = "CyclicalDateLocked";
        public const string CrWindowStart = "CyclicalWindowStart";
        public const string CrWindowEnd = "CyclicalWindowEnd";
        public const string CrDeclCompliance = "CyclicalDeclarationOfCompliance";
        public const string IsApprenticeshipLevyDeferred = "IsApprenticeshipLevyDeferred";
        public const string InvokeApprenticeshipLevySettings = "InvokeApprenticeshipLevySettings";
        public const string InvokeCheckForOnlineUpdates = "InvokeCheckForOnlineUpdates";
        public const string SilentUpdatesEnabled = "SilentUpdatesEnabled";
        public const string CanUseCake = "CanUseCake";
        public const string HasRegisteredCake = "HasRegisteredCake";
        public const string HasApiImportExportModuleRegistered = "HasApiImportExportModuleRegistered";
        public const string WageVerificationCompanyStatus = "WageVerificationCompanyStatus";
        public const string CanAccessFPS = "CanAccessFPS";
        public const string PayrollLicenceType = "PayrollLicenceType";
        public const string CompanyReference = "CompanyReference";
        public const string ProductVariant = "ProductVariant";
        public const string HasEmploymentAllowance = "HasEmploymentAllowance";
        public const string HistoricDataRententionDuration = "HistoricDataRententionDuration";
        public const string HasSmallEmployersRelief = "HasSmallEmployersRelief";
        public const string CanAddAbsenceComment = "CanAddAbsenceComment";
        public const string HasOldStyleDiary = "HasOldStyleDiary";
        public const string ShowZeroValuesOnPayslips = "ShowZeroValuesOnPayslips";
        public const string IsUpdateAbsenceAutomatic = "IsUpdateAbsenceAutomatic";
        public const string IsAdvanceNetToGrossAutomatic = "IsAdvanceNetToGrossAutomatic";
        public const string IsEnterPaymentsNotesClearedAutomatically = "IsEnterPaymentsNotesClearedAutomatically";
        public const string IsOldSSPInUse = "IsOldSSPInUse";
        public const string IsNetForeignTaxEnabled = "IsNetForeignTaxEnabled";
        public const string HasEBanking = "HasEBanking";
        public const string HasOnlineLegislationUpdatesEnabled = "HasOnlineLegislationUpdatesEnabled";
        public const string HasNominalLink = "HasNominalLink";
        public const string HasOnlinePayslipsRegistered = "HasOnlinePayslipsRegistered";
        public const string HasOnlineTimesheetsRegistered = "HasOnlineTimesheetsRegistered";
        /// <summary>
        /// A new name needs a matching handler before Handles reports true for it. The handler can
        /// come from the assembly scan or from RegisterHandler.
        /// </summary>
        public const string HasOnlineDocumentsRegistered = "HasOnlineDocumentsRegistered";
    }
}
