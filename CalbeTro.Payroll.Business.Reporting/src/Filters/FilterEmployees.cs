/*
 * Restricts employee queries to the current user. When the data object text contains
 * view_employees and an external user with a positive ID is logged on, it adds
 * Employees.UserID=<id>.
 */
using System;
using System.Text;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
	internal class FilterEmployees : FilterBase
    {
        #region Protected methods

		protected override string Format(IQuery query, VallaZoDataProviderContext context,ref FilterBase.Operations eOperation)
		{
            if (!(query.DataObject.ToString().ToLower().Contains("view_employees")))
                return null;
            
            if(context.IsExternallyLoggedOn && context.UserID >0)
			{
                StringBuilder builder = new StringBuilder();
			    builder.AppendFormat("Employees.UserID={0}",context.UserID.ToString());
				eOperation = FilterBase.Operations.Add;

				// view_employees_ytd also contains view_employees, so a YTD query passes the first
				// check and gets both conditions. For example, ID 7 gives "Employees.UserID=7 AND
				// EmployeesYTD.UserID=7".
				if(query.DataObject.ToString().ToLower().Contains("view_employees_ytd"))
				{
					builder.AppendFormat(" AND EmployeesYTD.UserID={0}",context.UserID.ToString());
				}
		        return builder.ToString();
            }
			return null;
		}
		#endregion 
    }
}
