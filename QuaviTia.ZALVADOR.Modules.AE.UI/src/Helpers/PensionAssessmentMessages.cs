/*
 * Holds the title and the introductory prompt for the pension assessment page. The prompt uses a
 * CRLF break to split it into two paragraphs.
 */
namespace AE.UI.Helpers
{
    public static class PensionAssessmentMessages
    {
        public const string Title = "Pension Assessment";
        public const string PagePrompt = "From the Pension assessment window, you can view your employees' automatic enrolment status and contributions.\r\nAny eligible employees are automatically enrolled for you and you can also postpone or opt in or out any employees with the relevant documentation.";
    }
}
