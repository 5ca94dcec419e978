/*
 * Configures the P11 report with the employee security join, the employee filter and three rules.
 * One of those rules is RuleP14, which it shares with QueryFormatterP14, and no forms are shown
 * before or after the run.
 */
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterP11 : QueryFormatterBase
    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get { return new SecurityJoinBase[] { new SecurityJoinEmployee() }; }
        }

        /// <summary>
        /// RuleP14 is also instantiated by QueryFormatterP14, so any change to that rule shows up
        /// in both reports.
        /// </summary>
        protected override RuleBase[] SpecificRules
        {
            get
            {
                return new RuleBase[]
                {
                    new RuleP11(),
                    new RuleP11Heading(),
                    new RuleP14()
                };
            }
        }

        protected override FilterBase[] QueryFilters
        {
            get { return new FilterBase[] { new FilterEmployees() }; }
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
