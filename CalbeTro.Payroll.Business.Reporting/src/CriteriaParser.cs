using Sage.Query.Engine.Model;
using Sage.Reporting.Engine;
using Sage.Reporting.Model;

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Turns a report's criteria into the text of a query filter, as the reporting engine does
	/// (see <see cref="CriteriaFilter"/>); the criteria that name no field are left to the rules.
	/// </summary>
	internal class CriteriaParser
	{
		public string BuildFilter(ICriteria criteria, IDataObject dataObject)
		{
			return CriteriaFilter.Build(criteria, dataObject);
		}
	}
}
