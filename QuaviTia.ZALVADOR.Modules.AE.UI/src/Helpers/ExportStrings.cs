/*
 * Holds the user-facing text for the pension export flow: window titles, page prompts, step
 * guides, button captions, progress and validation messages. It also holds the report names and
 * CSV header rows for the NOW-prefixed exports. Constants ending in Format are composite formats
 * that callers fill with string.Format, and in many of them the text shows {0} to be the pension
 * provider's name. The other constants are shown as they stand. Regions group the text by the page
 * or step it belongs to.
 */
using AE.UI.ViewModels;
using System.Linq;
using SDK.API.Interfaces.Enumerations;
using System;

namespace AE.UI.Helpers
{
    public class ExportStrings
    {
        #region "Export History"
        /// <summary>
        /// The three PreviousExportWarningLine constants read in order as one dialog body: the
        /// situation, then the consequence and how to confirm, then how to go on anyway.
        /// </summary>
        public const string PreviousExportWarningLine1 = "You’ve chosen to export pension data but haven’t confirmed whether a previously exported file has been accepted by your pension provider.";

        public const string PreviousExportWarningLine2 = "You should confirm a previous export has been accepted by your pension provider before continuing. If you don’t do this, previous employee data will be included in this export. To do this, Cancel > Confirm previous.";

        public const string PreviousExportWarningLine3 = "To proceed with the current export, click Continue.";

        /// <summary>
        /// Condenses the three lines above into a single paragraph.
        /// </summary>
        public const string PreviousExportWarningInlineWarning = "There are exported files you haven’t confirmed as accepted. Employee data from previous periods will continue to be included until you mark them as accepted. To confirm previous files have been accepted, Cancel > Confirm previous.";

        /// <summary>
        /// Both formats take the provider name as {0}, and the second uses it twice from one
        /// argument: a provider named P gives 'Please check the P portal, and confirm all previous
        /// export files P has accepted, before you continue.'
        /// </summary>
        public const string PreviousExportWarning1Format = "Not all previous exports for {0} have been confirmed. VallaZo will therefore add the unconfirmed data into this export.";
        public const string PreviousExportWarning2Format = "Please check the {0} portal, and confirm all previous export files {0} has accepted, before you continue.";
        #endregion

        #region "Titles"
        public const string ChooseProviderTitle = "Send Pension Data";

        /// <summary>
        /// As with the other TitleFormat constants in this region, {0} fills in the provider name.
        /// </summary>
        public const string ReviewTitleFormat = "Review data for {0}";

        public const string GroupPaymentDatesTitleFormat = "{0} groups and payment dates";

        /// <summary>
        /// {0} appears twice and takes one argument, so the same name starts the sentence and
        /// qualifies the group.
        /// </summary>
        public const string GroupPaymentDatesPagePromptLine1Format = "{0} requires you to associate each {0} group you used on the last page with a payment date.";
        public const string GroupPaymentDatesPagePromptLine2 = "Please enter a payment date for each group below.";
        public const string GroupPaymentDatesEmphasisedPagePromptFormat = "Check your {0} portal to make sure the groups and dates match exactly to avoid errors.";

        /// <summary>
        /// Takes two arguments, {0} before the heading text and {1} after 'Created on'; the two tab
        /// characters space them apart in plain-text output.
        /// </summary>
        public const string ResultFailureReportHeading = "{0} Export Errors\t\tCreated on {1}";

        public const string ResultFailureTitleFormat = "Unable to export files for {0}";

        #region "Old"
        /// <summary>
        /// Despite the Format suffix this has no placeholder. It is one compile-time string with a
        /// CRLF between the sentences, so the second line begins with a space.
        /// </summary>
        public const string ResultsFailurePagePromptFormat = "Some errors have prevented VallaZo from creating the export files." + "\r\n" +
                                                             " You can review the errors below, then correct them in VallaZo.";
        #endregion

        public const string ConfirmExportTitleFormat = "Unconfirmed export files for {0}";

        public const string ExportHistoryTitleFormat = "History of exported files for {0}";

        public const string ResultsSuccessTitleFormat = "Export files for {0}";
        /// <summary>
        /// Verbatim strings with {0} repeated, so one argument puts the provider name in every
        /// place.
        /// </summary>
        public const string ResultsSuccessPagePromptLine1Format = @"Upload these files into the {0} portal. When {0} accepts the file, confirm the successful upload by checking the 'Upload Confirmed' box.";
        public const string ResultsSuccessPagePromptLine2Format = @"If {0} rejects a file, leave the check box empty. VallaZo will include unconfirmed data in future data exports, so you can make corrections and try again.";

        #endregion

        public const string UnexpectedExportErrorMessageFormat = "An error occurred: {0}";
        public const string UnexpectedExportErrorCaption = "New export failed";

        /// <summary>
        /// {1} sits directly between the two sentences with no spaces of its own, so the second
        /// argument must supply any separator, such as a line break.
        /// </summary>
        public const string TransferInfoTextFormat = @"Here is the data that will be exported into data files for {0}." +
                                                     "{1}" +
                                                     @"Review your data to make sure it's accurate.";

        public const string CloseButtonText = "Close";
        public const string CancelButtonText = "Cancel";

        public const string NewExportButtonText = "New export";

        public const string ReviewPreferencesTitleFormat = "{0} preferences";

        public const string ReviewPromptTitle = "Employees in this transfer";

        public const string ReviewPromptHelpLine1Format = "The information below will be included in your {0} data file(s).";

        /// <summary>
        /// This and the next constant have no placeholder despite the Format suffix, so
        /// string.Format returns them unchanged.
        /// </summary>
        public const string ReviewPromptGroupsOnlyFormat = "You should ensure each option has an associated group.";

        public const string ReviewPromptGroupsAndPaymentSchemeFormat = @"You should ensure each option has an associated group and payment scheme.";

        public const string ReviewPromptHelpTextLine1Format = @"Here is the data that will be exported into data files for {0}.";
        public const string ReviewPromptHelpTextLine2 = @"Review your data to make sure it's accurate.";
        /// <summary>
        /// Check-box captions; {0} is the provider name.
        /// </summary>
        public const string ProviderWillSendEmailFormat = @"{0} will send employees email confirmations";
        public const string ProviderWillSendJoinerPacksFormat = @"{0} will send joiner packs";

        /// <summary>
        /// Two parallel prompt pairs follow, one that mentions payment sources and one for groups
        /// only. Each pair matches one of the two EditGroups button captions further down.
        /// </summary>
        public const string ProviderPreferencesGroupsAndPaymentPromptLine1Format = "To create or amend your {0} groups and payment sources, click Edit.";
        public const string ProviderPreferencesGroupsAndPaymentPromptLine2Format = "Groups and payment sources must match those created on the {0} portal.";

        public const string ProviderPreferencesSendsCorrespondenceFormat = @"If {0} sends correspondence direct to your employees, select the relevant check box.";

        public const string ProviderPreferencesGroupsPromptLine1Format = "To create or amend your {0} groups, click Edit.";
        public const string ProviderPreferencesGroupsPromptLine2Format = "Groups must match those created on the {0} portal.";

        public const string ProviderPreferencesPromptLine2Format = "These must match your {0} portal exactly, and are case-sensitive.";

        public const string EditGroupsButtonTextFormat = @"{0} groups...";

        public const string EditGroupsAndPaymentSourcesButtonTextFormat = @"{0} groups and payment sources...";

        public const string ProviderPortalLinkFormat = "{0} portal";

        public const string OpenExportFolderPrompt = "Export folder";

        public const string FilesToUploadCaption = "Files to upload and confirm";
        public const string UploadConfirmedCaption = "Upload confirmed";

        public const string ExportButtonText = "Finish";

        public const string ViewHistoricButtonText = "View historic";
        public const string NoExportHistoryButtonText = "No history to view";

        public const string ConfirmPreviousButtonText = "Confirm previous";
        public const string NoExportsToConfirmButtonText = "No exports to confirm";

        /// <summary>
        /// Each prompt line is split into a Prefix and a Body so the caller can render the two
        /// parts separately. Each Body starts in lower case to continue its Prefix as one sentence.
        /// </summary>
        public const string SelectProviderExportPromptLine1Prefix = @"Export";
        public const string SelectProviderExportPromptLine1Body = @"joiners, leavers and contributions data to your pension providers, based on all your auto enrolment assessments.";

        public const string SelectProviderExportPromptLine2Prefix = @"Confirm previous exports";
        public const string SelectProviderExportPromptLine2Body = @"so VallaZo knows how to handle corrections if your pension provider rejects a file.";

        public const string SelectProviderExportPromptLine3Prefix = @"View historic exports";
        public const string SelectProviderExportPromptLine3Body = @"to recover data from the past at any time.";

        public const string PreviousExportDialogNotConfirmedHeading = "Earlier export(s) not confirmed";

        public const string ContinueQuestion = "Are you sure you wish to continue?";

        /// <summary>
        /// The format item carries its own custom date pattern, so a DateTime argument renders as
        /// the day without a leading zero, the full month name and a four-digit year. Month names
        /// come from the current culture unless the caller passes a format provider.
        /// </summary>
        public const string FilesCreatedHeadingFormat = "Files created on {0:d MMMM yyyy}";

        #region "Save"
        public const string Save_Caption = "Save";

        public const string Next_Caption = "Next";

        public const string Export_Caption = "Export";

        public const string ExportGeneralValidationError = "You must clear any errors before you can continue.";
        #endregion

        #region "Progress"
        /// <summary>
        /// Joins a prefix from this region and a second value with one space:
        /// ValidatingProgressPrefix and 'employees' give 'Validating employees'.
        /// </summary>
        public const string ProgressStringFormat = "{0} {1}";

        public const string ValidatingProgressPrefix = "Validating";

        public const string ReadingProgressPrefix = "Reading";

        public const string ProcessingProgressPrefix = "Processing";

        public const string ExportingProgressPrefix = "Exporting";

        public const string NoDataToExportMessage = "There is no data to export.";
        #endregion

        /// <summary>
        /// The two newline characters put the question in its own paragraph below the warning.
        /// </summary>
        public const string DataCleanseWarning = "Your data contains invalid characters that will be temporarily removed for export.\n\nDo you want to continue?";

        #region "Validation"
        /// <summary>
        /// Three arguments set the grammar: {0} the verb, {1} the count and {2} the plural suffix.
        /// ('are', 3, 's') gives 'There are 3 errors to resolve:' and ('is', 1, '') gives 'There is
        /// 1 error to resolve:'.
        /// </summary>
        public const string ErrorsToResolveFormat = @"There {0} {1} error{2} to resolve:";
        #endregion

        public const string NoConfirmationsToSaveMessage = "You must confirm or reject entries before you can save.";

        #region "Pension Exports Page Prompts"
        public const string ChooseProviderPromptLine1 = "Use this window to export your pension data to a CSV file.  You can upload this file to your pension provider portal.";
        public const string ChooseProviderPromptLine2 = "To create a new file, click New export. To confirm a previous export has been accepted by your pension provider, click Confirm previous.";
        /// <summary>
        /// {0} takes the caption of the cancelling button, so the guide always names the caption in
        /// use.
        /// </summary>
        public const string ChooseProviderStepGuideFormat = "To cancel the export and return to the Payroll desktop, click {0}.";
        /// <summary>
        /// {0} is the continue button caption and {1} is the cancel caption.
        /// </summary>
        public const string ReviewStepGuideFormat = "To continue with the export, click {0}. To cancel and return to the Payroll desktop, click {1}.";

        /// <summary>
        /// The HillValley variants differ only in naming the task list, not the Payroll desktop, as
        /// the place that cancelling or closing returns to.
        /// </summary>
        public const string ReviewStepGuideFormatHillValley = "To continue with the export, click {0}. To cancel and return to the task list, click {1}.";
        public const string SucccessfulResultsGuidePrompt = "To return to the Payroll desktop, click Close.";
        public const string SucccessfulResultsGuidePromptHillValley = "To return to the task list, click Close.";

        public const string EditButtonText = "Edit...";

        public const string GroupsPaymentDatesGuideTextFormat = "To create the CSV file, click {0}. To cancel the export process, click {1}.";

        public const string ExportHistoryPromptFormat = "This window shows the CSV files that have been accepted by {0}.";
        /// <summary>
        /// {0} appears three times in this string, all filled from one argument.
        /// </summary>
        public const string ConfirmExportPromptFormat = "This window shows the CSV files that are ready to be uploaded to your {0} portal. To open the location that contains the exported files, click Export folder. To visit the {0} portal to upload the relevant file, click {0} portal. Once the CSV file has been successfully uploaded and accepted, to mark the file as complete, select the Confirmed button.";
        public const string ConfirmedEXportGruidePromptFormat = "To mark the selected files as accepted, click Save. To discard any changes and return to the Payroll desktop, click Cancel.";
        public const string GroupsAndPaymentsEditorGuide = @"To save your changes, click Save. To cancel and return to the data review window, click Cancel.";

        /// <summary>
        /// Formatting with a suffix gives a distinct UI automation identifier for each argument; 2
        /// gives 'ExportButton 2'.
        /// </summary>
        public const string ExportButtonAutomationID = "ExportButton {0}";
        #endregion

        public const string ProviderReport = "{0} Report";
        public const string ExportTitleFormat = "Export data for {0}";
        public const string NowExportButtonText = "Export...";

        #region NOW: Pension Headers and Report Names
        /// <summary>
        /// Sub-headings and info lines for the two NOW report variants, which are split by duty
        /// start date and match the Pre and Post constants below.
        /// </summary>
        public const string NowPensionsPreSubText = "Duty Start Date: Prior to Jan 2014";
        public const string NowPensionsPostSubText = "Duty Start Date: From 1 Jan 2014";
        public const string NowPreJanInfo = "This report is designed for employers staging before 1 January 2014.";
        public const string NowPostJanInfo = "This report is designed for employers staging from 1 January 2014.";
        #endregion

        #region NOW: Pensions Export Page Prompts
        /// <summary>
        /// Prompts 1 and 2 end in CRLF, so concatenating all three puts line breaks between the
        /// paragraphs; prompt 3, the last, has none.
        /// </summary>
        public const string NowExportPrompt1 = "Using one of the following reports you can export your pension contribution data into a CSV file ready to be uploaded directly to NOW: Pensions. Before doing this you must update your payroll for the pay period and select the relevant employees to include in the export.\r\n";
        public const string NowExportPrompt2 = "To export your data, select the relevant report below and click Export. When prompted, choose where you want to save the file then click Save. Select the relevant criteria for the report then to export it, click OK. Once exported, to find your export file, close this window and browse to the location you specified. For more information, please press F1.\r\n";
        public const string NowExportPrompt3 = "If you’re unsure which report to run, please contact NOW: Pensions for further advice.";

        public const string NowExportGuidePrompt = "To return to the Send Pension Data window, click Back. To close this window and return to the Payroll desktop, click Close.";

        /// <summary>
        /// Each variant has a report definition file name, an export name without the .report
        /// extension and a CSV header row.
        /// </summary>
        public const string NOWEXPORT_PRE_REPORT_NAME = "Pre1Jan_NOW Pensions.report";
        public const string NOWEXPORT_PRE_EXPORT_NAME = "Pre1Jan_NOW Pensions";
        /// <summary>
        /// Header row of 43 comma-separated column names ending in CRLF. Each concatenated piece
        /// ends in a comma, so no names merge at the joins.
        /// </summary>
        public const string NOWEXPORT_PRE_HEADERS = "Forename 1,Forename 2,Surname,NI Number,Record Type,Effective Date,Date Joined Company,Title," +
                                                     "Date of Birth,SEX,Payroll Number,Pay Period Start Date,Pay Period,Pay Frequency,Auto Enrolment Date,Postponement Date,Assessment Category," +
                                                     "Address Line 1,Address Line 2,Address Line 3,Address Line 4,Address Line 5,Post Code,Telephone Number,Email Address,Pensionable Earnings," +
                                                     "Salary Sacrifice Indicator,Scheme Category,Pensionable Salary,Employee Core Contributions,Employer Core Contributions,SS Eee Core Contributions,SS Eer Core Contributions," +
                                                     "% AVCs,SS % AVCs,Lump Sum AVCs,SS Lump Sum AVCs,Matching Employee Contributions,Matching Employer Contributions,Opt In Date," +
                                                     "Opt Out Date,Qualifying Earnings,Leaver Date\r\n";

        public const string NOWEXPORT_POST_REPORT_NAME = "Post1Jan_NOW Pensions.report";
        public const string NOWEXPORT_POST_EXPORT_NAME = "Post1Jan_NOW Pensions";
        /// <summary>
        /// Shorter 36-column header row, mostly in upper-case codes, also ending in CRLF so data
        /// rows start on the next line.
        /// </summary>
        public const string NOWEXPORT_POST_HEADERS = "Forename 1,Forename 2,Surname,NINO,STARTDATE,Title,DOB,SEX,PAYROLLNO,PAYSTART,PAYPERIOD,PAYFREQ," +
                                                         "ENROL DATE,POSTPONEMENT DATE,ASSESSMENT,ADDRESS 1,ADDRESS 2,ADDRESS 3,ADDRESS 4,ADDRESS 5,POSTCODE,EMAIL," +
                                                         "SAL SACRIFICE,EE CONTS,ER CONTS,AVCS,OPTIN,OPTOUT,GROSS PAY,EXIT DATE," +
                                                         "EE CONT %,ER CONT %,PAY CODE,ER CODE,SCHEME CODE,PENSIONABLE EARNINGS\r\n";
        #endregion
    }
}
