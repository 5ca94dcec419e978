/*
 * Plain data types for wage-verification employee data: consent flags, per-period pay payloads and
 * date ranges that group uploads. An EmployeePeriodRange holds a list of EmployeePeriod values.
 * Each of those pairs a date range and an optional HttpMethod with an EmployeePayload, whose lists
 * hold PayloadPaymentDeduction line items. EmployeeConsent and EmployeeUpdateStatus are keyed by
 * an integer Reference. The only logic is the payload's currency default.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Domain.Core.Model.Enums;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	public class EmployeeConsent
	{
		public string Uuid { get; set; }

		public int Reference { get; set; }

		/// <summary>
		/// Three-state: true, false or null. Callers must decide how null is handled rather than
		/// treating it as false.
		/// </summary>
		public bool? OptedIn { get; set; }
	}

	public class EmployeePayload
	{
		/// <summary>
		/// Currency starts as "GBP", so a payload built without setting it still has a code. An
		/// object initializer or deserializer runs after the constructor and can replace it, even
		/// with null.
		/// </summary>
		public EmployeePayload()
		{
			this.Currency = "GBP";
		}

		public string Id { get; set; }

		public string Forename { get; set; }

		public string Surname { get; set; }

		public DateTime? EmploymentStartDate { get; set; }

		public string NiNumber { get; set; }

		public string PayFrequency { get; set; }

		public DateTime? PayDate { get; set; }

		public DateTime? PeriodStart { get; set; }

		public DateTime? PeriodEnd { get; set; }

		public decimal? GrossBasicAnnual { get; set; }

		public decimal? RollingGrossAnnual { get; set; }

		public decimal? RollingNetAnnual { get; set; }

		public decimal? YtdTaxableEarnings { get; set; }

		public decimal? YtdGrossIncome { get; set; }

		public decimal? YtdNetIncome { get; set; }

		public decimal? GrossEarnings { get; set; }

		public decimal? GrossVariableEarnings { get; set; }

		public decimal? TotalTaxEarnings { get; set; }

		public decimal? TaxDeductions { get; set; }

		public decimal? NationalInsuranceDeduction { get; set; }

		public decimal? StudentLoanDeduction { get; set; }

		public decimal? PensionDeduction { get; set; }

		public decimal? ReimbursementsAllowances { get; set; }

		public decimal? TotalDeductions { get; set; }

		public decimal? NetEarnings { get; set; }

		/// <summary>
		/// IsAdvanced cannot be null but PeriodsAdvanced can, so the count may be absent even when
		/// the flag is true.
		/// </summary>
		public bool IsAdvanced { get; set; }

		public short? PeriodsAdvanced { get; set; }

		public DateTime? SystemDate { get; set; }

		public decimal? TotalSalarySacrificeAmount { get; set; }

		public decimal? TotalBIK { get; set; }

		public decimal? PostGraduateLoanDeduction { get; set; }

		public decimal? TotalAEODeductions { get; set; }

		public decimal? LoanRepayments { get; set; }

		public decimal? StatutoryParentalPayments { get; set; }

		public decimal? StatutorySickPay { get; set; }

		/// <summary>
		/// None of the three lists is created by the constructor, so each stays null until assigned
		/// and must be checked before iterating.
		/// </summary>
		public List<PayloadPaymentDeduction> FactoredPayments { get; set; }

		public List<PayloadPaymentDeduction> Payments { get; set; }

		public List<PayloadPaymentDeduction> Deductions { get; set; }

        public bool? IsDirector { get; set; }

		public string TaxCode { get; set; }

		public string PaymentMethod { get; set; }

		public string Currency { get; set; }
	}

	/// <summary>
	/// A struct, so reading it from the Uploads list gives a copy, and changing the copy's Start or
	/// End leaves the list element as it was. Payload is a class reference, so edits made through
	/// Payload are shared.
	/// </summary>
	public struct EmployeePeriod
	{
		public DateTime? Start { get; set; }

		public DateTime? End { get; set; }

        public HttpMethod? Method { get; set; }

        public EmployeePayload Payload { get; set; }
    }

	public class EmployeePeriodRange
	{
		public int Reference { get; set; }

		public string Uuid { get; set; }

		public DateTime? Start { get; set; }

		public DateTime? End { get; set; }

		public List<EmployeePeriod> Uploads { get; set; }
	}

	/// <summary>
	/// Implements the core IPeriod interface, so it can be passed wherever that interface is
	/// accepted.
	/// </summary>
	public class EmployeeUpdateStatus : QuaviTia.Payroll.Domain.Core.Model.Interfaces.IPeriod
	{
		public int Reference { get; set; }

		public DateTime? PeriodStart { get; set; }

		public DateTime? PeriodEnd { get; set; }

		public DateTime? SystemDate { get; set; }
	}

	/// <summary>
	/// One payment or deduction line, with current and advanced rates and hours side by side. Every
	/// field is nullable, so absent values stay null rather than zero.
	/// </summary>
	public class PayloadPaymentDeduction
	{
		public string Description { get; set; }

		public decimal? RateCurrent { get; set; }

		public decimal? RateAdvanced { get; set; }

		public decimal? HoursCurrent { get; set; }

		public decimal? HoursAdvanced { get; set; }

		public decimal? Multiplier { get; set; }

		public decimal? Total { get; set; }

		public bool? SalarySacrifice { get; set; }

		public bool? Tax { get; set; }

		public bool? Ni { get; set; }

		public bool? IsNotional { get; set; }
	}
}
