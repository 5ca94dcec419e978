/*
 * Holds the user-facing text for the pension provider import flow: error dialogs, page prompts and
 * guides, the title, progress labels, result captions and change summaries. Constants ending in
 * Format are composite formats that callers fill with string.Format; the rest are shown as they
 * stand.
 */
namespace AE.UI.Helpers
{
    public class ImportStrings
    {
        public const string ExceptionMessageFormat = "Sorry, Save could not proceed due to the following error:\n\r{0}";
        public const string SaveMessageCaption = "Save failed";

        public const string ImportCouldNotProceedMessageFormat = "Sorry, the import could not proceed due to the following error:\n\r{0}";

        #region "Pages Prompts"
        public const string SelectProviderGuidePrompt = "To cancel the import and return to the Payroll desktop, click Cancel.";
        public const string SelectProviderPagePromptSentence1 = "Use this window to import data received from your pension provider to update the Pensions Module. We recommend taking a backup of your data before continuing, to do this, Cancel > File > Backup.";
        public const string SelectProviderPagePromptSentence2 = "To continue, select the relevant pension provider and browse to the location of the data you want to import. Select the folder that contains the relevant files, you don’t need to select a specific file.";
        public const string SelectProviderPagePromptSentence3 = "When you’ve selected the folder, click OK.";

        public const string ReviewPagePromptSentence1 = "To apply the changes listed below, click Apply. If any errors are found you can’t continue and you must speak to your pension provider to request a new file.";
        public const string ReviewPagePromptSentence2 = "To see these errors, click the Errors tab.";
        public const string ReviewPageGuidePrompt = "To select a different pension provider and browse to a new location, click Back.\r\nTo cancel the import and return to the Payroll desktop, click Cancel.";
        #endregion

        public const string Title = "Import a file";

        public const string NoDataToImport = "This location doesn’t contain any files for the selected pension provider. Either select another provider or browse to an alternative location.";

        /// <summary>
        /// {0} takes the error count, and the wording stays plural whatever the count is.
        /// </summary>
        public const string ErrorsDetectedFormat = "There were {0} errors detected.";

        public const string ChooseFolderPromptFormat = "Choose the folder that contain the files from {0} to import.";

        public const string ChooseFilePromptFormat = "Choose {0} file to import.";

        /// <summary>
        /// A file dialog filter made of description and pattern pairs separated by '|': a CSV
        /// option first, then an all-files option.
        /// </summary>
        public const string ImportFileFilters = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";

        #region "Progress"
        /// <summary>
        /// Gives prefix, space, value and an ellipsis: ReadingProgressPrefix and 'file.csv' give
        /// 'Reading file.csv...'.
        /// </summary>
        public const string ImportProgressFormat = "{0} {1}...";

        public const string ReadingProgressPrefix = "Reading";

        public const string ValidatingProgressPrefix = "Validating";
        #endregion

        #region "Results"
        /// <summary>
        /// The argument is shown in brackets, so 4 gives 'Imported (4)'.
        /// </summary>
        public const string ImportedEmployeesButtonTextFormat = @"Imported ({0})";
        public const string ErrorsButtonTextFormat = @"Errors ({0})";
        #endregion

        #region Import Option Strings
        /// <summary>
        /// Each summary puts its argument before a fixed verb phrase, so 3 gives '3 will be
        /// opted-in'.
        /// </summary>
        public const string OptedInSummaryFormat = @"{0} will be opted-in";
        public const string OptedOutSummaryFormat = @"{0} will be opted-out";
        public const string ChangedContributionsSummaryFormat = @"{0} have changed contributions";
        public const string NotChangedSummaryFormat = @"{0} have not changed";
        #endregion
    }
}
