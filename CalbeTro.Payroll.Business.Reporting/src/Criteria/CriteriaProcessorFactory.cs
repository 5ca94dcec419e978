using System;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Criteria
{
	internal class CriteriaProcessorFactory
	{
		/// <summary>
		/// The criteria processor for the kind of report that the report's type attribute names;
		/// null for kinds whose criteria need no processing, and where the attribute is missing or
		/// not a number.
		/// </summary>
		internal static CriteriaProcessorBase GetProcessor(IReport report)
		{
			if (report.QueryAttributes == null || !report.QueryAttributes.Contains(Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE))
			{
				return null;
			}

			PayrollReportTypes reportType;
			try
			{
				reportType = (PayrollReportTypes)Convert.ToInt32(report.QueryAttributes[Reporting.REPORT_RUNTIME_ATTRIBUTE_TYPE].Value);
			}
			catch (Exception)
			{
				return null;
			}

			switch (reportType)
			{
				case PayrollReportTypes.Absence:
					return new CriteriaProcessorAbsence();
				default:
					return null;
			}
		}
	}
}
