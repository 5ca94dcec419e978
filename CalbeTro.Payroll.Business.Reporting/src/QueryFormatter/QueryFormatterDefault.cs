/*
 * Configures the shared query formatting with every report-specific list empty, so the only steps
 * that run are the base class's common rules, RuleDateParameter and RuleCompanyView.
 */
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.UIForms;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterDefault : QueryFormatterBase
    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get
            {
                // Empty, so AddSecurityJoins processes nothing for this report type.
                return new SecurityJoinBase[] { };
            }
        }

        protected override RuleBase[] SpecificRules
        {
            get
            {
                return new RuleBase[] { };
            }
        }

        protected override FilterBase[] QueryFilters
        {
            get
            {
                // Together with the empty common filters in the base class, this means no filter
                // is processed.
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
