/*
 * Restricts update queries to the current user. When the data object text contains view_updates
 * and an external user with a positive ID is logged on, it adds Updates.UserID=<id>.
 */
using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
	internal class FilterUpdates : FilterBase
	{
		#region Protected methods
		protected override string Format(IQuery query, VallaZoDataProviderContext context,ref FilterBase.Operations eOperation)
		{
			if (!(query.DataObject.ToString().ToLower().Contains("view_updates")))
				return null;

			if(context.IsExternallyLoggedOn && context.UserID >0)
			{
				string format ="Updates.UserID={0}";
				eOperation = FilterBase.Operations.Add;
				return format.Replace("{0}",context.UserID.ToString());
			}
			return null;

		}
		#endregion 
	}
}
