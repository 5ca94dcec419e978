/*
 * Configures tax code history reports through the security join alone. The employee tax code
 * history join is the only entry, and the rule, filter and both form lists are empty arrays.
 */
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterTaxCodeHistory : QueryFormatterBase
    {
        /// <summary>
        /// QueryFormatterPayslip, QueryFormatterPreUpdate and QueryFormatterP14 bring in tax code
        /// history through RuleTaxCodeHistory instead. This formatter uses a join and no rule.
        /// </summary>
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get { return new SecurityJoinBase[] { new SecurityJoinEmployeeTaxCodeHistory() }; }
        }

        /// <summary>
        /// These are empty arrays, not null, so reading any of the four list properties yields an
        /// array with zero elements.
        /// </summary>
        protected override RuleBase[] SpecificRules
        {
            get
            {
                return new RuleBase[]
                {
                };
            }
        }

        protected override FilterBase[] QueryFilters
        {
            get
            {
                return new FilterBase[]
                {
                };
            }
        }

        protected override UIBase[] UIPreForms
        {
            get
            {
                return new UIBase[]
                {
                };
            }
        }

        protected override UIBase[] UIPostForms
        {
            get
            {
                return new UIBase[]
                {
                };
            }
        }
    }
}
