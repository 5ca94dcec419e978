using QuaviTia.Payroll.Domain.Core.Model.Interfaces;
using System;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	public class WatermarkCompany
	{
		public int Id { get; set; }

		public string Uuid { get; set; }

		public string Hash { get; set; }

		/// <summary>
		/// Values match WageVerificationConsentType, which is also backed by short, so casting
		/// between them keeps the meaning.
		/// </summary>
		public short ConsentStatus { get; set; } //corresponds to WageVerificationConsentType. default of 0 is "not set"

		/// <summary>
		/// We use it where they've not given or denied consent and they've requested a reminder 
		/// time stamp of when that reminder will be processed.
		/// </summary>
		public DateTime? ConsentReminder { get; set; }

		public DateTime? DateConsentGiven { get; set; }

		public string STSOrganisationId { get; set; }

		public string STSCompanyId { get; set; }

		public string STSSigningKey { get; set; }

		/// <summary>
		/// LastSyncDuration is stored as text, not a TimeSpan, so any reader has to parse it.
		/// </summary>
		public DateTime? LastSyncDate { get; set; }

		public string LastSyncDuration { get; set; }
	}

	public class WatermarkEmployee
	{
		public int Id { get; set; }

		public string Uuid { get; set; }

		public int Reference { get; set; }

		public string Hash { get; set; }

		public bool? OptedIn { get; set; }
	}

	/// <summary>
	/// Implements IPeriod so stored periods can be matched against payroll periods by start and
	/// end.
	/// </summary>
	public class WatermarkEmployeePeriod : IPeriod
	{
		public int Id { get; set; }

		public string Uuid { get; set; }

		public string EmployeeUuid { get; set; }

		/// <summary>
		/// Compared with the payroll's own change time to decide whether a period needs re-sending.
		/// </summary>
		public DateTime? PayrollUpdatedDate { get; set; }

		public DateTime? PeriodStart { get; set; }

		public DateTime? PeriodEnd { get; set; }
	}
}
