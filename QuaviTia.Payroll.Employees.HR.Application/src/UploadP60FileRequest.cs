/*
 * Request to upload a P60 file for one tax year, with the P60 state, token, company, acting user,
 * database and reports folder paths, and report-handling flags.
 */
using MediatR;
using QuaviTia.Payroll.Employees.HR.Domain;

namespace QuaviTia.Payroll.Employees.HR.Application
{
	public class UploadP60FileRequest : IRequest<UploadP60FileResponse>
	{
		public UploadP60FileRequest(UploadP60State p60s, string token, int endOfTaxYear, string companyId, short userReference, string databasePath, string reportsFolderPath, bool keepReportFiles, bool ensureReportExists = true)
		{
			AuthenticationToken = token;
			P60s = p60s;
			EndOfTaxYear = endOfTaxYear;
			CompanyId = companyId;
			UserReference = userReference;
			DatabasePath = databasePath;
			ReportsFolderPath = reportsFolderPath;
			KeepReportFiles = keepReportFiles;
			EnsureReportExists = ensureReportExists;
		}

		public string AuthenticationToken { get; }
		
		/// <summary>
		/// This is the only property with a setter, so the P60 state can be replaced after
		/// construction; EnsureReportExists defaults to true when left out.
		/// </summary>
		public UploadP60State P60s { get; set; }

		public int EndOfTaxYear { get; }

		public string CompanyId { get; }

		public short UserReference { get; }

		public string DatabasePath { get; }

		public string ReportsFolderPath { get; }

		public bool KeepReportFiles { get; }

		public bool EnsureReportExists { get; }
	}
}
