/*
 * Restricts employee car queries to the current user. If the data object text contains
 * view_employeecars and an external user with a positive ID is logged on, the filter
 * EmployeeCars.UserID=<id> is added; otherwise nothing is added.
 */
using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
    internal class FilterEmployeeCars : FilterBase
    {
        #region Protected methods

        protected override string Format(IQuery query, VallaZoDataProviderContext context, ref FilterBase.Operations eOperation)
        {
            if (!(query.DataObject.ToString().ToLower().Contains("view_employeecars")))
                return null;

            if (context.IsExternallyLoggedOn && context.UserID > 0)
            {
                string format = "EmployeeCars.UserID={0}";
                eOperation = FilterBase.Operations.Add;
                return format.Replace("{0}", context.UserID.ToString());
            }
            return null;
        }
        #endregion
    }
}
