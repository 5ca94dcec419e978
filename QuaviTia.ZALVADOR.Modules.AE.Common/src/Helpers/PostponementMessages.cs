/*
 * Keeps the postponement screen's text as constants: a property key, window titles, prompt and
 * tips, dialog wording, validation errors and selection summaries. There is no logic or state.
 * Strings with placeholders must be formatted with matching arguments before display, and the
 * others are used as they stand.
 */
namespace AECommon.Helpers
{
    /// <summary>
    /// Place to store the messages strings used for messages that appear in the postponement screen
    /// </summary>
    public static class PostponementMessages
    {
        /// <summary>
        /// A key rather than displayed text. Being const, its value is compiled into every caller.
        /// </summary>
        public const string POSTPONEMENT_PROPERTY_POSTPONEMENTEND = "PostponementEnd";

        /// <summary>
        /// Which title is shown, for one employee or several, is decided by the caller.
        /// </summary>
        public const string TitleSingle = "Postpone";
        public const string TitleMultiple = "Postponement";

        public const string PagePrompt = "This window shows employees eligible to have automatic enrolment postponed for a maximum of three months.";

        public const string Tip = "We recommend that postponement ends on the first day of the employee's pay reference period.";

        public const string Tip2 = "This ensures that pension contributions aren't calculated at a pro-rata rate.\r\n";

        public const string Action = "Select the employees to postpone, enter the postponement to date, then click Postpone.";

        /* Apply Changes Dialog */
        public const string Message2 = "The following changes were successfully applied:\r\n\r\n" +
                                        "{0} employees’ automatic enrolment has been postponed, and they’ll be reassessed when postponement ends.\r\n\r\n" +
                                        "Note: The employee can still decide to opt in or join a pension scheme during the postponement period.\r\n\r\n" +
                                        "To return to the Pension assessment window, click OK.";


        public const string Message3 = "WARNING:The postponement to date should be the first day of the tax period. This ensures that the pension contribution calculates for the next full pay period.";
        /* Cancel Dialog */
        public const string Message4 = "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.";

        /// <summary>
        /// Message5 is the single-employee form and needs two arguments: the employee's name at {0}
        /// and the postponement end at {1}. Calling string.Format with only one argument throws
        /// FormatException.
        /// </summary>
        public const string Message5 = "The following change has been successfully applied:\r\n\r\n{0}’s automatic enrolment has been postponed until {1}, and will be reassessed when the postponement ends.\r\n\r\nNote: The employee can still decide to opt in or join a pension scheme during the postponement period.To return to the Pension assessment window, click OK.";

        /* Validation */
        public const string Message6 = "The postponement to date entered is within the same tax period as the employee’s enrolment date. Enter a date on or after the start of the next tax period.";
        public const string Message7 = "You can only postpone for a maximum of three months from the employee’s automatic enrolment date.";
        public const string Message8 = "Please enter a postponement to date.";

        public const string Message9 = "Select one or more employees to postpone.";

        public const string Message10 = "The employee is already postponed to the date entered. Please enter a new Postponement to date.";

        public const string MessagePartialInvalidSelection = "Some of the employees selected aren’t eligible for this particular option and won't appear.\r\n\r\nTo continue, click OK.";

        /// <summary>
        /// The singular text takes no argument, while the plural text needs the count at {0}; for
        /// example, 2 gives "2 people will be postponed.".
        /// </summary>
        public const string SelectionSummarySingularText = "1 person will be postponed.";
        public const string SelectionSummaryPluralText = "{0} people will be postponed.";

        public const string OperationFailed = "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.";

        /// <summary>
        /// Needs three arguments: {0} a number of months, then {1:d} and {2:d}, two dates printed
        /// in the short date pattern. Without an explicit format provider, that pattern follows the
        /// current culture.
        /// </summary>
        public const string InvalidPostponementEndDateFormat = "A date must be entered that is within {0} months of the duty start date (between {1:d} and {2:d}).";

        /// <summary>
        /// {0:d} expects a date value and prints it in short form. A non-date argument ignores or
        /// rejects the "d" specifier depending on its type.
        /// </summary>
        public const string PostponementEndDateBeforeStagingDate = "You must enter a date that's after your duty start date. Your duty start date is {0:d}";
        public const string PostponementPeriodRequired = "A postponement period must be selected.";
        
    }
}
