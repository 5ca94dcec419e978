#region using statements

using System.Drawing.Design;

#endregion

namespace CalbeTro.Payroll.Business.Reporting
{
	/// <summary>
	/// Collection which stores Report Criterions
	/// </summary>
	public class ReportCriteria : System.Collections.ObjectModel.Collection<ReportCriterion>
	{
		/// <summary>
		/// Starts empty; criteria are added through the inherited Collection methods, which accept
		/// duplicates and null entries.
		/// </summary>
		public ReportCriteria()
			: base()
		{
		}
	}
}
