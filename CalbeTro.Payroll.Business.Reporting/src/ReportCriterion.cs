using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Base class for all ReportCriterion types.
	/// </summary>
	public class ReportCriterion
	{
		internal virtual void AppendTo(ICriteria Criteria)
		{
		}

		internal virtual void AppendTo(ReportCriteria Criteria)
		{
			Criteria.Add(this);
		}
	}
}
