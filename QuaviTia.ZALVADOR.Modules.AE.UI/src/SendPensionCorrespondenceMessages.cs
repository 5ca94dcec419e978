/*
 * Holds the message texts, report file names and export settings used when sending pension
 * correspondence, all as string constants; the class has no methods or state, and several texts
 * are format strings for string.Format.
 */
namespace AE.UI
{
    public class SendPensionCorrespondenceMessages
    {

        public const string Message1 = "Select one or more correspondence items to send.";
        /// <summary>
        /// {0} is the number of letters still waiting.
        /// </summary>
        public const string Message3 = "There are {0} letters waiting to be sent, are you sure you want to close without sending them.";
        /// <summary>
        /// {1} follows "employee" directly, so the caller supplies the plural ending; 2 and "s"
        /// give "for 2 employees".
        /// </summary>
        public const string Message4a = "You’ve successfully produced letters for {0} employee{1}.";
        public const string Message4d = "A copy of the letter has also been saved in the employee’s record.";
        public const string Message4e = "Your default email provider hasn’t been set up. This is required to email letters, therefore employee letters haven’t been sent.  Please ensure your email provider details are correctly setup within your payroll software.  You’ve successfully printed letters for xx employees.  A copy of the letter has also been saved in the employee’s record.";
        public const string MessageError = "There was a problem printing and emailing reports for the selected employees";
        public const string MessagePrintError = "There was a problem printing the report.";
        public const string MessageEmailError = "There was a problem emailing the report.";
        public const string MessageExportError = "There was a problem exporting the report.";
        public const string MarkAsSentError = "There was a problem setting the correspondence as sent for the selected employees";

        public const string SENDCOMMS_REPORT_NAME = "Send Communications.report";
        public const string SENDCOMMS_EXPORT_NAME = "Send Pension Correspondence";        
        /// <summary>
        /// Nine comma-separated column names ending in CRLF, so data rows can follow straight
        /// after.
        /// </summary>
        public const string SENDCOMMS_EXPORT_HEADERS = "Reference, Employee Name, NI Number, Group, Item, Format, Due by, Sent on, Sent by\r\n";
        
        /// <summary>
        /// The @ prefix changes nothing here, since these names hold no backslashes.
        /// </summary>
        public const string GENERAL_NOTICE_REPORT_NAME = @"GeneralNotice.report";
        public const string COMPANY_POSTPONEMENT_REPORT_NAME = @"CompanyPostponement.report";
        public const string ELIGIBLE_POSTPONEMENT_REPORT_NAME = @"EligiblePostponement.report";
        public const string JOBHOLDER_REPORT_NAME = @"Jobholder.report";
        public const string REENROLMENT_NOTICE_REPORT_NAME = @"ReenrolmentNotice.report";

    }
}
