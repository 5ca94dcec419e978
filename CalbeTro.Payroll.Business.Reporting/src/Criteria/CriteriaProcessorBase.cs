using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting.Criteria
{
	/// <summary>
	/// Base of the processors that give a kind of report's criteria their default values before
	/// the user sees them (ProcessCriterion) and apply them when the report runs
	/// (ApplyCriterion); each returns whether it changed the criterion.
	/// </summary>
	internal abstract class CriteriaProcessorBase
	{
		public abstract bool ProcessCriterion(ICriterion item, VallaZoDataProviderContext context, VallaZoSchema schema);

		public abstract bool ApplyCriterion(ICriterion item, VallaZoDataProviderContext context, VallaZoSchema schema);

		public void ProcessCriteria(IReport report, VallaZoDataProviderContext context, VallaZoSchema schema)
		{
			foreach (ICriterion item in report.Criteria)
			{
				ProcessCriterion(item, context, schema);
			}
		}

		public void ApplyCriteria(IReport report, VallaZoDataProviderContext context, VallaZoSchema schema)
		{
			foreach (ICriterion item in report.Criteria)
			{
				ApplyCriterion(item, context, schema);
			}
		}
	}
}
