/*
 * Request to upload a payslip file, with the payslip state, token, report layout path, company,
 * acting user, database path, and historical and keep-report-files flags.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadPayslipFileRequest : IRequest<UploadPayslipFileResponse>
	{
		public UploadPayslipFileRequest(UploadPayslipState payslips, string token, string reportLayoutPath, string companyId, short userReference, string databasePath, bool isHistorical, bool keepReportFiles)
		{
			AuthenticationToken = token;
			Payslips = payslips;
			ReportLayoutPath = reportLayoutPath;
			CompanyId = companyId;
			UserReference = userReference;
			DatabasePath = databasePath;
			IsHistorical = isHistorical;
			KeepReportFiles = keepReportFiles;
		}

		public string AuthenticationToken { get; }

		/// <summary>
		/// This is the only property with a setter, so the payslip state can be swapped after
		/// construction while the other properties stay fixed.
		/// </summary>
		public UploadPayslipState Payslips { get; set; }

		public string ReportLayoutPath { get; }

		public string CompanyId { get; }

		public short UserReference { get; }

		public string DatabasePath { get; }

		public bool IsHistorical { get; }

		public bool KeepReportFiles { get; }

	}
}
