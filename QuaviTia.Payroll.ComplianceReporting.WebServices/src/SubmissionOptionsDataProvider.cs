/*
 * Supplies the submission options the component reads. Most options are constants. Two flags are
 * copied from the submission settings, and the logging path is derived from the application data
 * provider. All of these values are fixed when the constructor finishes.
 */
using System.Diagnostics.CodeAnalysis;
using System.IO;

using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    [ExcludeFromCodeCoverage]
    public class SubmissionOptionsDataProvider : IOutgoingFormDataProvider, ISubmissionOptionsDataProvider1, ISubmissionOptionsDataProvider2, ISubmissionOptionsDataProvider3
    {
        private const string PayrollDisconnectionText = @"To find out if your submission was successful, " +
                                              "click e-Submissions > e-Submissions Log > select the relevant " +
                                              "submission with a status of disconnected > Update. You must do " +
                                              "this within 30 days.";

        public SubmissionOptionsDataProvider(SubmissionSettings submissionSettings,
            SageApplicationDataProvider sageApplicationDataProvider)
        {
            // Computed before the settings null check, so a logging path is still produced when
            // the settings are null. Later changes to the application's paths do not affect it.
            ComponentLoggingPath = GetLoggingPath(sageApplicationDataProvider);
            
            // With null settings, both flags keep their default value of false.
            if (submissionSettings != null)
            {
                this.ClearP46CarFlag = submissionSettings.ClearCarFlag;
                this.AutoRetrieveNotif = submissionSettings.CheckForNewMessages;
            }
        }

        public bool AutoDetectLateFPS => true;

        public bool SupportsDisconnection => true;

        public string DisconnectionText => PayrollDisconnectionText;

        public bool UseComponentLogging => true;

        public string ComponentLoggingPath { get; }

        public bool SupressMessages => false;

        public bool ClearP46CarFlag { get; }

        public bool AutoRetrieveNotif { get; }

        public bool CheckVersion => false;

        private string GetLoggingPath(SageApplicationDataProvider sageApplicationDataProvider)
        {
            // Get the submissions files path from the application data provider
            string path = null;

            // SubmissionFilesPath is read twice, so the directory lookups behind it run twice. A
            // value such as D:\A\Submissions gives D:\A\Submissions\SubmissionDataLog.xml.
            if (sageApplicationDataProvider != null 
                && !string.IsNullOrEmpty(sageApplicationDataProvider.SubmissionFilesPath))
            {
                path = Path.Combine(sageApplicationDataProvider.SubmissionFilesPath, "SubmissionDataLog.xml");
            }

            return path;
        }
    }
}
