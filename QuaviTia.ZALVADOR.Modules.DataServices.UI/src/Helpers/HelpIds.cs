/*
 * Integer help-topic identifiers for the export, import, setup and backup pages, grouped by page
 * area in the comments below.
 */
using System.Diagnostics.CodeAnalysis;

namespace DataServices.UI.Helpers
{
    [ExcludeFromCodeCoverage]
    public class HelpIds
    {
        /// <summary>
        /// Stands apart from the page identifiers, which run one after another from 11020 to 11033.
        /// </summary>
        public const int F1HelpLandingPage = 1003;

        // Export Pages
        public const int ExportSendTab = 11020;
        public const int ExportHistoryTab = 11021;
        public const int ExportAwaitingConfirmationTab = 11022;
        public const int ExportErrorsTab = 11023;
        public const int ExportAdditionalDataItemsEditor = 11024;
        public const int ExportAESetupTab = 11025;

        // Import Pages
        public const int ImportDataTab = 11026;
        public const int ImportHistoryTab = 11027;

        public const int ImportSchemeUpdateTab = 11028;
        public const int ImportSchemeSyncTab = 11029;

        // PDX Setup Pages
        public const int PDXSetupMatchPensionScheme = 11030;
        public const int PDXSetupReviewPensionSchemeMatch = 11031;
        public const int PDXMainSetup = 11032;

        // Backup
        public const int BackupPage = 11033;
    }
}
