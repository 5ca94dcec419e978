/*
 * Configures the P35 report with a single rule, RuleP35, and nothing else: no security join array,
 * no filters and no forms.
 */
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterP35 : QueryFormatterBase
    {
        /// <summary>
        /// Returns null, not an empty array, like QueryFormatterP14 and QueryFormatterP32. Every
        /// other list in this class is an empty array.
        /// </summary>
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get { return null; }
        }

        protected override RuleBase[] SpecificRules
        {
            get { return new RuleBase[] { new RuleP35() }; }
        }

        protected override FilterBase[] QueryFilters
        {
            get { return new FilterBase[] { }; }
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
