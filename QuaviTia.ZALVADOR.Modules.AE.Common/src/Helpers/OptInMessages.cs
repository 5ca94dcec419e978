namespace AECommon.Helpers
{
    /// <summary>
    /// Textual information and conditions to be used when asking the user to accept/reject an employee's opt-in request as well
    /// as the for the summary view.
    /// </summary>
    public static class OptInMessages
    {
        /// <summary>
        /// The opt-in property OptInRequestReceived.
        /// </summary>
        public const string OPTIN_PROPERTY_OPTINREQUESTRECEIVED = "OptInRequestReceived";

        /// <summary>
        /// The opt-in property PensionScheme.
        /// </summary>
        public const string OPTIN_PROPERTY_PENSIONSCHEME = "PensionScheme";

        /// <summary>
        /// The opt-in validate name OptInRequestReceivedDateRange.
        /// </summary>
        public const string OPTIN_VALIDATOR_OPTINREQUESTRECEIVED = "OptInRequestReceivedDateRange";

        /// <summary>
        /// The title text for the prompt.message boxes.
        /// </summary>
        public const string Title = "Opt-in";

        /// <summary>
        /// The explanatory text to show the user when individual worker opt-in is requested.
        /// </summary>
        public const string Message1 = "This employee has opted in to a pension scheme within the last 12 months. You’re not required to accept this opt in request, but may choose to do so.";

        /// <summary>
        /// The explanatory text to show the user when batch opt-in is requested.
        /// </summary>
        public const string Message1Batch = "Some employees have opted in to a pension scheme within the last 12 months. You’re not required to accept their opt in request, but may choose to do so.";

        /// <summary>
        /// The part of message 2 that states the changes that have been committed to the system when batch opt-in.
        /// </summary>
        public const string Message2A = "The following change has now been successfully applied:\r\n";

        /// <summary>
        /// The part of message 2 that details how many employees were opted in when batch opt-in.
        /// </summary>
        public const string Message2B = "{0} employees have been opted in to a qualifying pension scheme.";

        /// <summary>
        /// The part of message 2 that details how many employees were joined into their pension scheme when batch opt-in.
        /// </summary>
        public const string Message2C = "{0} employees have joined a pension scheme.\r\n";

        /// <summary>
        /// The part of message 2 that has some optional information to the user when batch opt-in.
        /// </summary>
        public const string Message2D = "Depending on the date entered, pension contributions will be deducted from the relevant pay period. You should remember to inform your employee that they’ve been opted in/joined a pension scheme.\r\n";

        /// <summary>
        /// The final part of message 2 that asks the user to continue to the assessment window when batch opt-in.
        /// </summary>
        public const string Message2E = "To return to the Pension assessment window, click OK.";

        /// <summary>
        /// The part of message 3 that states the changes that have been committed to the system when worker opt-in.
        /// </summary>
        public const string Message3A = "The following change has now been successfully applied:\r\n";

        /// <summary>
        /// The part of message 3 that details that the employee was successfully opted in when worker opt-in.
        /// </summary>
        public const string Message3B = "{0} has been opted in to/joined a pension scheme.\r\n";

        /// <summary>
        /// The part of message 3 that has some optional information to the user when worker opt-in.
        /// </summary>
        public const string Message3C = "Depending on the date entered, pension contributions will be deducted from the relevant pay period. You should remember to inform your employee that they’ve been opted in/joined a pension scheme.\r\n";

        /// <summary>
        /// The final part of message 3 that asks the user to continue to the assessment window when worker opt-in.
        /// </summary>
        public const string Message3D = "To return to the Pension assessment window, click OK.";

        /// <summary>
        /// The text to show when the user cancels to opt-in and returns to the Pension Assessment View.
        /// </summary>
        public const string Message4 = "Are you sure you want to cancel?  All your changes will be lost and you will be returned to the Assessment view.";

        /// <summary>
        /// The text to show to the user when they haven’t selected an employee for batch opt-in.
        /// </summary>
        public const string Message5 = "Select one or more employees to opt in.";

        /// <summary>
        /// The text to show to the user when they select employees for batch opt-in and some of those employees are not eligible.
        /// </summary>
        public const string MessagePartialInvalidSelection = "Some of the employees selected aren’t eligible for this particular option and won't appear.";

        /// <summary>
        /// The text to show the user when PensionScheme is not selected for opt-in.
        /// </summary>
        public const string Message_RequirePensionScheme = "Please select a pension scheme.";

        /// <summary>
        /// Tthe text to show the user when OptioInRequestReceivedDate is not entered for opt-in.
        /// </summary>
        public const string Message_RequireOptInRequestReceived = "Request received date is required.";

        /// <summary>
        /// The text to show the user when OptioInRequestReceivedDate is invalid for opt-in.
        /// </summary>
        public const string Message_InvalidOptInRequestReceived = "The date entered is outside the range for the opt-in notice. You must enter a date within the relevant period.";

        /// <summary>
        /// Text that describes the number of employees that will be opted-in for batch opt-in when only one has been selected.
        /// </summary>
        public const string SelectionSummarySingularText = "1 person will be opted in.";

        /// <summary>
        /// Text that describes the number of employees that will be opted-in for batch opt-in when more than one employee has been selected.
        /// </summary>
        public const string SelectionSummaryPluralText = "{0} people will be opted in.";

        /// <summary>
        /// A generic message to show when the underlying command has failed.
        /// </summary>
        public const string OperationFailed = "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.";
    }
}
