namespace AECommon.Commands
{
    /// <summary>
    /// Identifiers for Auto Enrolment commands.
    /// </summary>
    public static class AECommandIdentifiers
    {
        #region Public Fields

        /// <summary>
        /// Command identifier for showing the Hill Valley - Main Command.
        /// </summary>
        public const string SHOW_HILL_VALLEY_COMMAND = "Hill Valley - Main";

        /// <summary>
        /// Command identifier for showing the Pension Assessment view.
        /// </summary>
        public static string SHOW_PENSION_ASSESSMENT_VIEW_COMMAND = "ShowPensionAssessmentView";

        /// <summary>
        /// Command identifier for showing the Transfer Pension Data view.
        /// </summary>
        public static string SHOW_TRANSFER_PENSION_DATA_VIEW_COMMAND = "ShowTransferPensionDataView";

        /// <summary>
        /// Command identifier for showing the Manage Pension Payments view.
        /// </summary>
        public static string SHOW_MANAGE_PENSION_PAYMENTS_VIEW_COMMAND = "ShowManagePensionPaymentsView";

        /// <summary>
        /// Command identifier for showing the Send Pension Correspondence view.
        /// </summary>
        public static string SHOW_SEND_PENSION_CORRESPONDENCE_VIEW_COMMAND = "ShowSendPensionCorrespondenceView";

        /// <summary>
        /// Command identifier for showing the Worker Postponement view.
        /// </summary>
        public static string SHOW_WORKER_POSTPONEMENT_COMMAND = "ShowWorkerPostponement";

        /// <summary>
        /// Command identifier for showing the Settings view.
        /// </summary>
        public static string SHOW_SETTINGS_VIEW_COMMAND = "ShowSettings";

        /// <summary>
        /// Command identifier for showing the Import view.
        /// </summary>
        public static string SHOW_IMPORT_VIEW_COMMAND = "ShowImport";

        /// <summary>
        /// Command identifier for showing the Cyclical Prompt view.
        /// </summary>
        public static string SHOW_CYCLICAL_PROMPT_VIEW_COMMAND = "ShowCyclicalPrompt";

        /// <summary>
        /// Used for the Cyclical re-enrolment debug flow.
        /// </summary>
        public static string SHOW_CYCLICAL_PROMP_VIEW_DEBUG_COMMAND = "ShowCyclicalPromptDebug";

        /// <summary>
        /// Command identifier for showing the Cyclical Settings view.
        /// </summary>
        public static string SHOW_CYCLICAL_SETTINGS_VIEW_COMMAND = "ShowCyclicalSettings";

        /// <summary>
        /// Command identifier for showing the Employee Enrolment Exclusions view
        /// </summary>
        public static string SHOW_ENROLMENT_EXCLUSIONS_VIEW_COMMAND = "ShowEnrolmentExclusions";

        /// <summary>
        /// Command identifier for showing the Cyclical Re-enrolment Next Steps view.
        /// </summary>
        public static string SHOW_CYCLICAL_NEXT_STEPS_VIEW_COMMAND = "ShowCyclicalNextSteps";

        /// <summary>
        /// Command identifier for showing the Phasing Check view.
        /// </summary>
        public static string SHOW_PHASING_CHECK_COMMAND = "ShowPhasingCheck";

        /// <summary>
        /// Command identifier for showing the Phasing Settings view.
        /// </summary>
        public static string SHOW_PHASING_SETTINGS_VIEW_COMMAND = "ShowPhasingSettings";

        /// <summary>
        /// Command identifier for showing the Phasing Management view.
        /// </summary>
        public static string SHOW_PHASING_MANAGEMENT_VIEW_COMMAND = "ShowPhasingManagement";

        /// <summary>
        /// Command identifier for checking if a module is licensed.
        /// </summary>
        public static string IS_MODULE_LICENSED_COMMAND = "IsModuleLicensed";

        /// <summary>
        /// Command identifier for showing the Data Services welcome view.
        /// </summary>
        public static string SHOW_WELCOME_COMMAND = "Data Services - Welcome";

        /// <summary>
        /// Command identifier for showing the Sync view.
        /// </summary>
        public static string SHOW_SYNC_COMMAND = "Data Services - Sync";

        /// <summary>
        /// Command identifier for showing the Sync Review view.
        /// </summary>
        public static string SHOW_SYNC_REVIEW_COMMAND = "Data Services - Sync Review";

        /// <summary>
        /// Command identifier for showing the Import view.
        /// </summary>
        public static string SHOW_IMPORT_UPDATE_COMMAND = "ShowImportUpdate";

        /// <summary>
        /// Command identifier for showing the Data Services AESU view.
        /// </summary>
        public static string SHOW_EXPORT_AESU_COMMAND = "Data Services - AESU";

        #endregion
    }
}
