/*
 * Adds the condition Updates.SelForHistReport<>0 to any query whose data object text contains
 * view_updates or view_update_history. It does this whatever the login state or user ID.
 */
using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
	internal class FilterHistory: FilterBase
	{
		#region Protected methods
		protected override string Format(IQuery query, VallaZoDataProviderContext context,ref FilterBase.Operations eOperation)
		{
			if (!(query.DataObject.ToString().ToLower().Contains("view_updates") || query.DataObject.ToString().ToLower().Contains("view_update_history")))
				return null;

			// added select for histor report as default
			string format = "Updates.SelForHistReport<>0";
			eOperation = FilterBase.Operations.Add;
			return format;
		}
		#endregion 
	}
	
}
