/*
 * Links loan rows to their history rows. It adds EmployeeLoans.Instance = LoanHistory.Instance
 * only when the data object text contains both view_employeeloans and view_employeeloanhistory,
 * and it does not look at the login state.
 */
using System;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
    internal class FilterEmployeeLoans : FilterBase
    {
        #region Protected methods

        protected override string Format(IQuery query, VallaZoDataProviderContext context,ref FilterBase.Operations eOperation)
        {
            if (query.DataObject.ToString().ToLower().Contains("view_employeeloans") && query.DataObject.ToString().ToLower().Contains("view_employeeloanhistory"))
            {
                string format = "EmployeeLoans.Instance = LoanHistory.Instance";
                eOperation = FilterBase.Operations.Add;
                return format;
            }
            return null;
        }
        #endregion
    }
}
