/*
 * Configures the schedule of payments report with the employee security join, a single
 * RuleScheduleOfPaymentsReport rule, the employee and employee loan filters, and empty pre and
 * post form lists.
 */
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterScheduleOfPayments : QueryFormatterBase
    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get { return new SecurityJoinBase[] { new SecurityJoinEmployee() }; }
        }

        protected override RuleBase[] SpecificRules
        {
            get
            {
                return new RuleBase[]
                {
                    new RuleScheduleOfPaymentsReport()
                };
            }
        }

        /// <summary>
        /// Each read of these properties builds new rule and filter objects, so no state carries
        /// over from one read to the next.
        /// </summary>
        protected override FilterBase[] QueryFilters
        {
            get
            {
                return new FilterBase[]
                {
                    new FilterEmployees(),
                    new FilterEmployeeLoans()
                };
            }
        }

        protected override UIBase[] UIPreForms
        {
            get { return new UIBase[] { }; }
        }

        protected override UIBase[] UIPostForms
        {
            get { return new UIBase[] { }; }
        }
    }
}
