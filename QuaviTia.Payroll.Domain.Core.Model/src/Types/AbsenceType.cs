/*
 * Lists absence types with fixed numbers and, through Description attributes, the text shown for
 * each, with None as the declared default.
 */
using System.ComponentModel;

namespace QuaviTia.Payroll.Domain.Core.Model.Types
{
	/// <summary>
	/// The payroll's absence types, numbered as the payroll's absence history stores them.
	/// </summary>
	[DefaultValue(AbsenceType.None)]
	public enum AbsenceType
	{
		/// <summary>
		/// The Description text is what gets displayed, and it need not match the member name.
		/// </summary>
		[Description("None")]
		None = 0,
		[Description("Sickness")]
		Sickness = 1,
		[Description("Withhold")]
		Withhold = 2,
		[Description("Taken")]
		Taken = 3,
		[Description("Booked")]
		Booked = 4,
		[Description("Authorised")]
		Authorised = 5,
		[Description("Unauthorised")]
		Unauthorised = 6,
		[Description("Medical")]
		Medical = 7,
		[Description("Educational")]
		Educational = 8,
		[Description("Compassionate")]
		Compassionate = 9,
		[Description("Maternity")]
		Maternity = 10,
		[Description("Paternity")]
		Paternity = 11,
		[Description("Adoption")]
		Adoption = 12,
		/// <summary>
		/// The text is Jury, not the member name JuryService.
		/// </summary>
		[Description("Jury")]
		JuryService = 13,
		[Description("Suspension")]
		Suspension = 14,
		[Description("Punctuality")]
		Punctuality = 15,
		[Description("Waiting (P)")]
		Waiting = 16,
		[Description("Paid (P)")]
		Paid = 17,
		[Description("NQD (P)")]
		NonQualifying = 18,
		/// <summary>
		/// Values 19 to 21 repeat the texts of 16 to 18 with (T) in place of (P), and their member
		/// names add Pending.
		/// </summary>
		[Description("Waiting (T)")]
		WaitingPending = 19,
		[Description("Paid (T)")]
		PaidPending = 20,
		[Description("NQD (T)")]
		NonQualifyingPending = 21,
		/// <summary>
		/// Custom1 to Custom9 take values 22 to 30 in order.
		/// </summary>
		[Description("Custom 1")]
		Custom1 = 22,
		[Description("Custom 2")]
		Custom2 = 23,
		[Description("Custom 3")]
		Custom3 = 24,
		[Description("Custom 4")]
		Custom4 = 25,
		[Description("Custom 5")]
		Custom5 = 26,
		[Description("Custom 6")]
		Custom6 = 27,
		[Description("Custom 7")]
		Custom7 = 28,
		[Description("Custom 8")]
		Custom8 = 29,
		[Description("Custom 9")]
		Custom9 = 30,
		[Description("National Holiday")]
		NationalHoliday = 31,
		[Description("KIT Day")]
		KitDay = 32,
		[Description("SxP Leave Worked")]
		SxPLeaveWorked = 33,
		/// <summary>
		/// Historical shows the same text as Sickness, so only the number, 34 against 1, tells them
		/// apart.
		/// </summary>
		[Description("Sickness")]
		Historical = 34
	}
}
