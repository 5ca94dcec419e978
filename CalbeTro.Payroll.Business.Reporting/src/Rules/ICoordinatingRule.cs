using System;
using System.Data;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
	/// <summary>
	/// A rule that runs the rules it coordinates on its own open command, and hands them the
	/// tax year being reported and the figures they share.
	/// </summary>
	internal interface ICoordinatingRule
	{
		/// <summary>
		/// The command the coordinated rules run their SQL on; null outside the coordinating run.
		/// </summary>
		IDbCommand Command { get; }

		/// <summary>
		/// The end of the tax year as a Jet date literal.
		/// </summary>
		string EndOfYearParam { get; }

		DateTime EndOfTaxYear { get; }

		bool FromTaxYear201718 { get; }

		DateTime ProcessDate { get; }

		bool CanClaimAllowance { get; }

		int ReportFrom { get; }

		int ReportTo { get; }

		void UpdateApprenticeshipLevy(int month, double levy);

		void UpdateEmploymentAllowance(int month, double allowance);

		double GetTotalEmploymentAllowanceUsed(int fromMonth, int toMonth, SumFrom sumFrom);

		double GetTotalEmployersNIC(DateTime dateFrom, DateTime dateTo);

		double GetTotalNICAblePayToDate(int taxMonthTo);
	}
}
