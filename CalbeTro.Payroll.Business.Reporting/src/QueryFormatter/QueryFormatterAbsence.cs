/*
 * Configures the shared query formatting for absence reports: an employee security join, three
 * absence rules, the employee filter, and no pre- or post-forms.
 */
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;
using CalbeTro.Payroll.Business.Reporting.Filters;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterAbsence : QueryFormatterBase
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
                // These run in this order, before the common date and company rules that the base
                // class adds.
                return new RuleBase[]{
                    new RuleAbsenceSummary(),
                    new RuleAbsencePatterns(),
                    new RuleAbsenceDiary()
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
                // An empty pre-form list means ShowPreUI returns true, so formatting always goes
                // on past the form step.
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
