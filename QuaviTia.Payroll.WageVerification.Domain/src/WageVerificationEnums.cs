/*
 * Consent statuses and reminder choices for wage verification. Each member has a Description text,
 * and the aliases share values with those members.
 */
using System.ComponentModel;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	/// <summary>
	/// Backed by short, running from NotSet 0 to Reset 4. Aliases add no new values, so converting
	/// 1 to a name may give Given, Consent or HasConsent.
	/// </summary>
	public enum WageVerificationConsentType : short
    {
        [Description("Consent not set")]
        NotSet,

        [Description("Consent given")]
        Given,

        [Description("Consent not given")]
        NotGiven,

		[Description("Consent previously given then removed")]
		Revoked,

        [Description("Consent previously given but reset by payroll")]
        Reset,

        // The names the application layer gives the same statuses.
        ConsentRequired = NotSet,
        Consent = Given,
        HasConsent = Given,
        ConsentNotGiven = NotGiven,
        EmployerPending = Reset
	}

	public enum WageVerificationReminder
    {
        [Description("Next time")]
        NextTime,

        [Description("Next week")]
        NextWeek,

        [Description("Next month")]
        NextMonth,

        // The names the application layer gives the same reminders.
        Never = NextTime,
        Week = NextWeek,
        Month = NextMonth
    }
}
