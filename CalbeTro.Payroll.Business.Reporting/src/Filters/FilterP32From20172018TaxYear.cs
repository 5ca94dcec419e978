/*
 * Restricts P32 queries on view_p32from2017_2018 to the current user. This applies only when the
 * report type is P32, the process date is on or after the date from
 * CalculationUtilities.GetStartDateForApprenticeshipLevyLegislation, and an external user with a
 * positive ID is logged on.
 */
namespace CalbeTro.Payroll.Business.Reporting.Filters
{
    using System;
    using Sage.Query.Engine.Model;
    using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

    internal class FilterP32From20172018TaxYear : FilterBase
    {
        protected override string Format(IQuery query, VallaZoDataProviderContext context, ref Operations eOperation)
        {
            // The null checks come first, so the later member accesses never run on a null context
            // or query.
            if (context != null && query != null && context.ReportType == PayrollReportTypes.P32 && query.DataObject.ToString().ToLower().Contains("view_p32from2017_2018") && context.ProcessDate >= CalculationUtilities.GetStartDateForApprenticeshipLevyLegislation() && context.IsExternallyLoggedOn && context.UserID > 0)
            {
                string format = "P32.UserID={0}";
                eOperation = Operations.Add;
                return format.Replace("{0}", context.UserID.ToString());
            }
            return null;
        }
    }
}
