/*
 * Maps each predefined report identifier to a file path and a display description, both taken from
 * constants held on Reporting. Each static Path and Description property returns one constant
 * unchanged, and GetReportPath and GetReportDescription choose among them with a switch on
 * PredefinedReport. No state is kept, so the members can be called in any order. Identifiers
 * without a case yield an empty string rather than an error: None, the three layouts, P11, P14/60,
 * cash analysis and company stats.
 */
using System.Data.OleDb;
using System.IO;
using Sage.Reporting.Engine;
using Sage.Reporting.Model;
using Sage.Reporting.Services;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Used to resolve the physical paths for the reports and layouts supported by
	/// Pay
	/// </summary>
	public class VallaZoReportCatalog
	{
		/// <summary>
		/// Reflects the embedded report id's that are used by the product
		/// </summary>
		public enum PredefinedReport
		{
			/// <summary>None</summary>
			None,
			/// <summary>Employee Report</summary>
			EmployeeReport,
			/// <summary>Company Report</summary>
			CompanyReport,
			/// <summary>Absence Report</summary>
			AbsenceReport,
			/// <summary>Cars and Fuel Report</summary>
			CarsAndFuelReport,
			/// <summary>Year End Report</summary>
			YearEndReport,
			/// <summary>Pre-update Report</summary>
			PreUpdateReport,
			/// <summary>History Report</summary>
			HistoryReport,
			/// <summary>Variance Report</summary>
			VarianceReport,
			/// <summary>Payslip Layout</summary>
			PayslipLayout,
			/// <summary>Cheque Layout</summary>
			ChequeLayout,
			/// <summary>Historical Payslip Layout</summary>
			HistoricalPayslipLayout,
			/// <summary>P11 Report</summary>
			P11Report,
			/// <summary>P32 Lookup Report</summary>
			P32Report,
			/// <summary>P35 Report</summary>
			P35Report,
			/// <summary>P14/60 Report</summary>
			P1460Report,
			/// <summary>Cash Analysis Report</summary>
			CashAnalysisReport,
			/// <summary>Company Stats Report</summary>
			CompanyStatsReport,
			/// <summary>Adhoc Report</summary>
			AdhocReport
		}

		#region Properties

		#region Employee

		/// <summary>
		/// Each Path property below follows this pattern and returns its matching Reporting
		/// constant as is, with no combining or checking of the path.
		/// </summary>
		public static string EmployeeReportPath
		{
			get { return Reporting.EMPLOYEE_REPORT_PATH; }
		}

		/// <summary>
		/// Each Description property returns its matching Reporting constant, for display next to
		/// the path of the same report.
		/// </summary>
		public static string EmployeeReportDescription
		{
			get { return Reporting.EMPLOYEE_REPORT_DESCRIPTION; }
		}

		#endregion

		#region Company

		public static string CompanyReportPath
		{
			get { return Reporting.COMPANY_REPORT_PATH; }
		}

		public static string CompanyReportDescription
		{
			get { return Reporting.COMPANY_REPORT_DESCRIPTION; }
		}

		#endregion

		#region Absence
		public static string AbsenceReportPath
		{
			get { return Reporting.ABSENCE_REPORT_PATH; }
		}

		public static string AbsenceReportDescription
		{
			get { return Reporting.ABSENCE_REPORT_DESCRIPTION; }
		}
		#endregion

		#region Cars and Fuel
		public static string CarsAndFuelReportPath
		{
			get { return Reporting.CARSANDFUEL_REPORT_PATH; }
		}

		public static string CarsAndFuelReportDescription
		{
			get { return Reporting.CARSANDFUEL_REPORT_DESCRIPTION; }
		}
		#endregion

		#region Year End
		public static string YearEndReportPath
		{
			get { return Reporting.YEAREND_REPORT_PATH; }
		}

		public static string YearEndReportDescription
		{
			get { return Reporting.YEAREND_REPORT_DESCRIPTION; }
		}
		#endregion

		#region Pre-Update
		public static string PreUpdateReportPath
		{
			get { return Reporting.PREUPDATE_REPORT_PATH; }
		}

		public static string PreUpdateReportDescription
		{
			get { return Reporting.PREUPDATE_REPORT_DESCRIPTION; }
		}
		#endregion

		#region History
		public static string HistoryReportPath
		{
			get { return Reporting.HISTORY_REPORT_PATH; }
		}

		public static string HistoryReportDescription
		{
			get { return Reporting.HISTORY_REPORT_DESCRIPTION; }
		}
		#endregion

		#region Variance
		public static string VarianceReportPath
		{
			get { return Reporting.VARIANCE_REPORT_PATH; }
		}

		public static string VarianceReportDescription
		{
			get { return Reporting.VARIANCE_REPORT_DESCRIPTION; }
		}
		#endregion

		#region P32
		public static string P32ReportPath
		{
			get { return Reporting.P32_REPORT_PATH; }
		}

		public static string P32ReportDescription
		{
			get { return Reporting.P32_REPORT_DESCRIPTION; }
		}
		#endregion

		#region P35
		public static string P35ReportPath
		{
			get { return Reporting.P35_REPORT_PATH; }
		}

		public static string P35ReportDescription
		{
			get { return Reporting.P35_REPORT_DESCRIPTION; }
		}
		#endregion

		#region Adhoc
		public static string AdhocReportPath
		{
			get { return Reporting.ADHOC_REPORT_PATH; }
		}

		public static string AdhocReportDescription
		{
			get { return Reporting.ADHOC_REPORT_DESCRIPTION; }
		}
		#endregion

		#endregion

		#region GetReportPath
		/// <summary>
		/// GetReportPath
		/// </summary>
		public static string GetReportPath(PredefinedReport report)
		{
			// Starting from an empty string means an unmatched report still gets a non-null
			// result.
			string result = string.Empty;
			// Eleven of the nineteen enum members have a case. For example, PayslipLayout or
			// P11Report falls through to default and returns an empty string. An empty result
			// therefore means no path is defined for that report.
			switch (report)
			{
				case PredefinedReport.EmployeeReport:
					result = EmployeeReportPath;
					break;
				case PredefinedReport.CompanyReport:
					result = CompanyReportPath;
					break;
				case PredefinedReport.AbsenceReport:
					result = AbsenceReportPath;
					break;
				case PredefinedReport.CarsAndFuelReport:
					result = CarsAndFuelReportPath;
					break;
				case PredefinedReport.YearEndReport:
					result = YearEndReportPath;
					break;
				case PredefinedReport.PreUpdateReport:
					result = PreUpdateReportPath;
					break;
				case PredefinedReport.HistoryReport:
					result = HistoryReportPath;
					break;
				case PredefinedReport.VarianceReport:
					result = VarianceReportPath;
					break;
                case PredefinedReport.P32Report:
                    result = P32ReportPath;
                    break;
                case PredefinedReport.P35Report:
                    result = P35ReportPath;
                    break;
                case PredefinedReport.AdhocReport:
                    result = AdhocReportPath;
                    break;
				// Besides the unlisted members and None, this also catches any integer cast to
				// PredefinedReport that is outside the declared range.
				default:
					result = string.Empty;
					break;
			}
			return result;
		}
		#endregion

		#region GetReportDescription
		/// <summary>
		/// GetReportDescription
		/// </summary>
		public static string GetReportDescription(PredefinedReport report)
		{
			string result = string.Empty;
			// Uses the same eleven cases as GetReportPath, so a report gets a description from
			// here exactly when it gets a path there.
			switch (report)
			{
				case PredefinedReport.EmployeeReport:
					result = EmployeeReportDescription;
					break;
				case PredefinedReport.CompanyReport:
					result = CompanyReportDescription;
					break;
				case PredefinedReport.AbsenceReport:
					result = AbsenceReportDescription;
					break;
				case PredefinedReport.CarsAndFuelReport:
					result = CarsAndFuelReportDescription;
					break;
				case PredefinedReport.YearEndReport:
					result = YearEndReportDescription;
					break;
				case PredefinedReport.PreUpdateReport:
					result = PreUpdateReportDescription;
					break;
				case PredefinedReport.HistoryReport:
					result = HistoryReportDescription;
					break;
				case PredefinedReport.VarianceReport:
					result = VarianceReportDescription;
					break;
                case PredefinedReport.P32Report:
                    result = P32ReportDescription;
                    break;
                case PredefinedReport.P35Report:
                    result = P35ReportDescription;
                    break;
                case PredefinedReport.AdhocReport:
                    result = AdhocReportDescription;
                    break;
				default:
					result = string.Empty;
					break;
			}
			return result;
		}
		#endregion

		#region Helper functions
		/// <summary>
		/// Path.Combine joins the system folder and the name with a directory separator. If the
		/// name is already an absolute path, the name alone is returned. If the name is empty, the
		/// folder alone is returned. A null name throws.
		/// </summary>
		private static string GetSystemReportPath(string report)
		{
			return Path.Combine(Reporting.SYSTEM_REPORT_PATH, report);
		}
		#endregion

	}
}
