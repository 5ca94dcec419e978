/*
 * Limits ad hoc report queries to the logged-on user's rows. When the query's data object text
 * contains view_adhocreport (case-insensitive) and an external user with a positive ID is logged
 * on, it asks FilterBase to AND AdhocReport.UserID=<id> onto the query filter.
 */
using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
	internal class FilterAdhocReport : FilterBase
	{
		#region Protected methods
		protected override string Format(IQuery query, VallaZoDataProviderContext context,ref FilterBase.Operations eOperation)
		{
            if (!query.DataObject.ToString().ToLower().Contains("view_adhocreport"))

                return null;

            if (context.IsExternallyLoggedOn && context.UserID > 0)
            {
                string format = "AdhocReport.UserID={0}";
                eOperation = FilterBase.Operations.Add;
                return format.Replace("{0}", context.UserID.ToString());
            }
            return null;

		}
		#endregion 
	}
}
