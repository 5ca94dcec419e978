/*
 * Holds the confirmation and warning texts for the settings screens. The messages are numbered
 * rather than named, so only each text shows its purpose.
 */
namespace AE.UI
{
    public static class SettingsMessages
    {
        public const string Message1 = "You are about to delete a default pension scheme. Are you sure you want to continue?";
        /// <summary>
        /// Warns that changing how employees are grouped clears every exception to the default
        /// scheme.
        /// </summary>
        public const string Message2 = "You are about to change the method by which you group your employees and how you apply an alternative pension scheme to your default pension scheme. If you continue, all exceptions to your default scheme will be cleared and you will have to set up new exceptions. Do you want to continue?";
        public const string Message3 = "Are you sure you want to cancel?  All your changes will be lost.";
        /// <summary>
        /// Uses plain newline breaks, not CRLF, to separate the explanation from the setup steps.
        /// </summary>
        public const string Message4 = "There aren't any pension schemes currently set up as qualifying schemes within this company.  You must do this before you can set up and use the VallaZo Pensions Module.\n\nTo indicate which pension schemes are being use for automatic enrolment, Company>Pension Schemes > select the relevant pension scheme > Edit > select the Qualifying Scheme check box.";
        public const string Message5 = "The duty start date has changed and needs to be saved before continuing. Do you want the date to be saved?";
    }
}
