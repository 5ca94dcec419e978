/*
 * Configures the shared query formatting for cash analysis reports: an employee security join, the
 * cash analysis and coinage heading rules, the employee filter, and no forms.
 */
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.UIForms;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterCashAnalysis : QueryFormatterBase
    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get
            {
                return new SecurityJoinBase[] { new SecurityJoinEmployee() };
            }
        }

        protected override RuleBase[] SpecificRules
        {
            get
            {
                // RuleCashAnalysis runs before RuleCoinageHeading, and both run before the base
                // class's common rules.
                return new RuleBase[]{
                    new RuleCashAnalysis(),
                    new RuleCoinageHeading()
                };
            }
        }

        protected override FilterBase[] QueryFilters
        {
            get
            {
                return new FilterBase[] { new FilterEmployees() };
            }
        }

        protected override UIBase[] UIPreForms
        {
            get
            {
                // With no pre-forms, ShowPreUI returns true and the remaining steps always run.
                return new UIBase[0];
            }
        }

        protected override UIBase[] UIPostForms
        {
            get
            {
                return new UIBase[0];
            }
        }
    }
}
