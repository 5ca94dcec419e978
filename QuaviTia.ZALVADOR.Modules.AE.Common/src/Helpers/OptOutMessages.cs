/*
 * Holds the fixed text for the opt-out screen as compile-time constants. These are property and
 * validator keys, description and tip panel text, confirmation and cancel dialog wording,
 * validation errors, selection summaries, and status labels for each employee. The class has no
 * state or methods, and callers read the constants directly. Several strings contain composite
 * format placeholders such as {0}, so they must go through string.Format with a value before
 * display; the rest are shown as they stand, with line breaks written in as \r\n.
 */
namespace AECommon.Helpers
{
    /// <summary>
    /// Place to store the messages strings used for messages that appear in the opt out scren
    /// </summary>
    public static class OptOutMessages
    {
        /// <summary>
        /// The PROPERTY constants are plain identifiers, not user-facing text. Because they are
        /// const, their values are compiled into every assembly that references them, so changing
        /// one needs those callers rebuilt.
        /// </summary>
        public const string OPTOUT_PROPERTY_OPTOUTREQUESTRECEIVED = "OptOutRequestReceived";
        public const string OPTOUT_PROPERTY_OPTOUTENDING = "OptOutEnding";
        public const string OPTOUT_PROPERTY_OPTOUTREFUND = "OptOutRefund";

        /// <summary>
        /// The VALIDATOR names differ from the matching property names:
        /// "OptOutRequestReceivedDateRange" is not "OptOutRequestReceived". A lookup must use the
        /// right one of each pair.
        /// </summary>
        public const string OPTOUT_VALIDATOR_OPTOUTREQUESTRECEIVED = "OptOutRequestReceivedDateRange";
        public const string OPTOUT_VALIDATOR_OPTOUTEXTENDEDREQUESTRECEIVED = "OptOutRequestReceivedExtendedDateRange";
        public const string OPTOUT_VALIDATOR_PAYPERIODRANGE = "CurrentPayPeriodDateRange";

        /* Description panel */
        public const string Description = "This window displays employees who are currently members of a pension scheme.\r\n" +
                                            "You can opt employees out of a qualifying scheme and if applicable, refund any contributions.\r\n" +
                                            "Select the employees that have chosen to opt-out or leave their pension scheme.\r\n";

        /* TIPS Panel */
        public const string Message1 = "WARNING:The opt-out period has expired therefore the employee is no longer entitled to a refund and will leave the scheme without a refund of contribution already paid.";
        /// <summary>
        /// The two sentences are joined by \r\n, so they show on two lines. The second part has no
        /// trailing line break.
        /// </summary>
        public const string Message2 = "Opt out date entered is before employee’s enrolment date.\r\n" +
                                        "The employee can’t opt out of the pension scheme before they’ve been enrolled";
        public const string Message3 = "Entitled workers who did not meet the requirements for automatic enrolment aren’t eligible for a refund if they leave a pension scheme.";

        public const string Message4 = "If you’ve imported details for employees who have opted out with their pension provider, their information will automatically update.";

        /* Apply Changes Dialog */
        public const string Message5ASingle = "The following change has been successfully applied:\r\n";
        /// <summary>
        /// Message5BSingleJH and Message5BSingleEW each expect one argument at {0}. The JH line
        /// says the employee was opted out, and the EW line says they left the scheme.
        /// </summary>
        public const string Message5BSingleJH = "{0} has been opted out of the pension scheme.\r\n";
        public const string Message5BSingleEW = "{0} has left the pension scheme.\r\n";
        /// <summary>
        /// Message5ASingle to 5CSingle each end in \r\n and 5DSingle does not. Joining A, B, C and
        /// D in order gives one sentence per line with no trailing break.
        /// </summary>
        public const string Message5CSingle = "Any refund due from the employer will be paid this pay period. Correspondence should now be sent to the pension provider to confirm this change.\r\n";
        public const string Message5DSingle = "To return to the Pension assessment window, click OK.";

        /// <summary>
        /// Message5A to 5E are the multi-employee counterparts with the same layout: every part
        /// ends in \r\n except Message5E, which closes the text.
        /// </summary>
        public const string Message5A = "The following changes have now been successfully applied:\r\n";
        /// <summary>
        /// Message5B and Message5C each take a count at {0}. For example, formatting Message5B with
        /// 3 gives "3 employees have been opted out of their qualifying pension scheme...".
        /// </summary>
        public const string Message5B = "{0} employees have been opted out of their qualifying pension scheme and may be entitled to a refund.\r\n";
        public const string Message5C = "{0} employees have ceased membership of their pension scheme and are not entitled to a refund.\r\n";
        public const string Message5D = "Any refund due by the employer will be paid in the next pay period. Correspondence should now be sent to the pension providers to confirm these changes.\r\n";
        public const string Message5E = "To return to the Pension assessment window, click OK.";

        /* Cancel Dialog */
        public const string Message6 = "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.";

        /* Validation */
        public const string Message7 = "The opt-out period for the employee can’t be determined.  You should ensure the employee has achieved active membership with the pension provider and that the relevant documentation has been sent and recorded within VallaZo Pensions Module.";
        /// <summary>
        /// A fixed sentence with no placeholder; the limit it describes is not checked here.
        /// </summary>
        public const string Message8 = "The refund amount entered cannot exceed the total contributions paid.";

        public const string Message9 = "Select one or more employees to opt out.";

        /// <summary>
        /// Same text as PostponementMessages.MessagePartialInvalidSelection. The two are separate
        /// constants, so editing one does not change the other.
        /// </summary>
        public const string MessagePartialInvalidSelection = "Some of the employees selected aren’t eligible for this particular option and won't appear.\r\n\r\nTo continue, click OK.";
        public const string Message_RequireOptOutRequestReceived = "Request received date is required.";

        /* Actions */
        public const string ActionDescription = "To apply your changes and return to the Pension assessment window, click Opt-out.\r\n" +
                                                "To discard any changes and return to the Pension assessment window, click Cancel.\r\n";

        /// <summary>
        /// The singular text has the count fixed at 1 and takes no argument. The plural text needs
        /// the count at {0}, and the caller picks between them; for example, 4 gives "4 people will
        /// be opted out.".
        /// </summary>
        public const string SelectionSummarySingularText = "1 person will be opted out.";
        public const string SelectionSummaryPluralText = "{0} people will be opted out.";
        public const string OperationFailed = "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.";

        /// <summary>
        /// Status, description and reason constants come in sets of three for each outcome.
        /// CessationJobHolderStatus and CessationEntitledWorkerStatus share the value "Cessation",
        /// so only the Desc and Reason strings tell the two cases apart.
        /// </summary>
        public const string OptedOutJobHolderStatus = "Opted Out";
        public const string OptedOutJobHolderStatusDesc = "Notice received within opt out period.";
        public const string OptedOutJobHolderReason = "This employee can be opted out and if applicable, is entitled to a refund.";

        public const string CessationJobHolderStatus = "Cessation";
        public const string CessationJobHolderStatusDesc = "Notice received after opt out has expired.";
        /// <summary>
        /// Each \r\n here is followed by a leading space, so every continuation line starts with a
        /// space when displayed.
        /// </summary>
        public const string CessationJobHolderReason = "Jobholder cannot opt out, but can leave scheme under\r\n" +
                                                        " pension scheme rules.  A refund has not been created\r\n" +
                                                        " automatically on this occasion.";

        public const string CessationEntitledWorkerStatus = "Cessation";
        public const string CessationEntitledWorkerStatusDesc = "Entitled worker cannot opt out.";
        public const string CessationEntitledWorkerReason = "Worker can leave scheme under pension scheme rules.";
    }
}
