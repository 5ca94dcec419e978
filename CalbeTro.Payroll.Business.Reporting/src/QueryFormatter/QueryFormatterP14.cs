/*
 * Configures the formatter the factory uses for both P1460 and P1460Form: the tax code history and
 * P14 rules, the employee filter, empty form lists, and no security join array at all.
 */
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterP14 : QueryFormatterBase
    {
        /// <summary>
        /// Returns null instead of an empty array, unlike QueryFormatterP11, so code reading this
        /// property gets no array to enumerate.
        /// </summary>
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get { return null; }
        }

        protected override RuleBase[] SpecificRules
        {
            get
            {
                return new RuleBase[]
                {
                    new RuleTaxCodeHistory(),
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
