/*
 * Restricts employee history queries to the current user. When the data object text contains
 * view_employee_history and an external user with a positive ID is logged on, it adds
 * EmployeeHistory.UserID=<id>.
 */
using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
	internal class FilterEmployeeHistory : FilterBase
	{
		#region Protected methods
		protected override string Format(IQuery query, VallaZoDataProviderContext context,ref FilterBase.Operations eOperation)
		{
			if (!(query.DataObject.ToString().ToLower().Contains("view_employee_history")))
				return null;

			if(context.IsExternallyLoggedOn && context.UserID >0)
			{
				string format ="EmployeeHistory.UserID={0}";
				eOperation = FilterBase.Operations.Add;
				return format.Replace("{0}",context.UserID.ToString());
			}
			return null;

		}
		#endregion 
	}
}
