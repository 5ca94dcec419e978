/*
 * Configures the shared query formatting for company statistics: one RuleCompanyStats rule, with
 * no filters, no forms and no security joins.
 */
using CalbeTro.Payroll.Business.Reporting.Rules;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.UIForms;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterCompanyStats : QueryFormatterBase
    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get
            {
                // Null rather than an empty array; the base class null check makes
                // AddSecurityJoins skip the step, so no security join is applied to this query.
                return null;
            }
        }

        protected override RuleBase[] SpecificRules
        {
            get
            {
                return new RuleBase[] { new RuleCompanyStats() };
            }
        }

        protected override FilterBase[] QueryFilters
        {
            get
            {
                // Empty, and the base class's common filters are empty too, so no filter is
                // processed.
                return new FilterBase[] { };
            }
        }

        protected override UIBase[] UIPreForms
        {
            get
            {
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
