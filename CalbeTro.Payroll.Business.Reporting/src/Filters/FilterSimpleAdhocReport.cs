/*
 * Restricts simple ad hoc report queries to the current user. For an external login with a
 * positive ID, it adds view_simpleadhocreport.UserID=<id>. Here the column is qualified by the
 * view name itself rather than a short alias.
 */
using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
	internal class FilterSimpleAdhocReport : FilterBase
	{
		#region Protected methods
		protected override string Format(IQuery query, VallaZoDataProviderContext context,ref FilterBase.Operations eOperation)
		{
            if (!query.DataObject.ToString().ToLower().Contains("view_simpleadhocreport"))

                return null;

            if (context.IsExternallyLoggedOn && context.UserID > 0)
            {
                string format = "view_simpleadhocreport.UserID={0}";
                eOperation = FilterBase.Operations.Add;
                return format.Replace("{0}", context.UserID.ToString());
            }
            return null;

		}
		#endregion 
	}
}
