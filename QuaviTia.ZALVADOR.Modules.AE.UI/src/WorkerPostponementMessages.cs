/*
 * Holds the text for the worker postponement screen. It covers the title and description, a
 * heading, and a label and description for each of three choices: a period, a specific date, or no
 * postponement. It also holds the messages shown after saving. Several strings use CRLF breaks to
 * split paragraphs.
 */
namespace AE.UI
{
    public static class WorkerPostponementMessages
    {
        public const string Title = "Worker postponement";
        public const string Description = "Use this window to apply postponement to all your employees at your duty start date.  This delays assessment of your employees but doesn't delay your duty start date or your duties as an employer.\r\nNote: The postponement end date is known as the deferral date.\r\nSelect the relevant option then to apply worker postponement, click Save.";
        public const string Heading = "How would you like to manage worker postponement?";
        /// <summary>
        /// The period and date labels end in a space, which sets them apart from any text placed
        /// after them on the same line.
        /// </summary>
        public const string WorkerPostponementPeriodLabel = "Apply worker postponement for ";
        public const string WorkerPostponementPeriodDescription = "The deferral date will be set as the first day of the tax period based on the employee's pay frequency.\r\nThis option avoids the need to pro-rata your pension contributions.";
        public const string AssessmentLabel = "You'll need to start assessing your employee from:";
        public const string WeeklyEmployeeLabel = "Weekly employees:";
        public const string MonthlyEmployeeLabel = "Monthly employees:";
        public const string WorkerPostponementDateLabel = "Apply worker postponement to ";
        public const string WorkerPostponementDateDescription = "The date you enter will be set as your deferral date.\r\nIf the deferral date entered doesn't align with the first day of your employees' tax period, this may result in pro-rated calculations.";
        public const string WorkerPostponementNoneLabel = "Don't apply worker postponement";
        /// <summary>
        /// Contains a {0} placeholder for the duty start date. Pass it through string.Format with
        /// one argument; formatting it with no arguments throws a FormatException.
        /// </summary>
        public const string WorkerPostponementNoneDescription = "Don't apply worker postponement.\r\nYou'll need to assess your employees on your duty start date of {0}.";
        /// <summary>
        /// Message1 and Message2 confirm saving with and without postponement. The HillValley and
        /// Instant variants below reword the same two outcomes and differ in how they end the note
        /// about sending correspondence.
        /// </summary>
        public const string Message1 = "You’ve successfully applied worker postponement. When you access Pension Assessment on your deferral date, VallaZo Pensions Module automatically assesses your employees.\r\n\r\nYou must send correspondence to your employees within six weeks of your duty start date to inform them you’ve applied postponement. You can do this using the Send Pension Correspondence option.";
        public const string Message2 = "You’ve chosen not to apply worker postponement, therefore you’re required to assess your employees on your duty start date.";

        public const string Message1HillValley = "You’ve successfully applied worker postponement. When you access the Pension Assessment option on your deferral date, the Pensions Module automatically assesses your employees.\r\n\r\nYou must send correspondence to your employees within six weeks of your duty start date to inform them you’ve applied postponement. You can do this in the next step, Send pension correspondence.";
        public const string Message2HillValley = "You’ve chosen not to apply worker postponement to your employees. You must ensure you assess them for automatic enrolment on your duty start date.";
        
        public const string Message1Instant = "You’ve successfully applied worker postponement. When you access the Pension Assessment option on your deferral date, the Pensions Module automatically assesses your employees.\r\n\r\nYou must send correspondence to your employees within six weeks of your duty start date to inform them you’ve applied postponement.";
        public const string Message2Instant = "You’ve chosen not to apply worker postponement to your employees. You must ensure you assess them for automatic enrolment on your duty start date.";

        /// <summary>
        /// Same text as SettingsMessages.Message3, except for the missing closing full stop.
        /// </summary>
        public const string Message3 = "Are you sure you want to cancel?  All your changes will be lost";
        public const string OperationFailed = "An unexpected problem has occurred.  Please contact Sage Customer Support if this problem persists.";
    }
}
