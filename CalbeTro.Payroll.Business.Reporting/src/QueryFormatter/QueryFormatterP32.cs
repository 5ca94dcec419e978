/*
 * Configures the P32 report with no security join array and no rules. It uses two filters,
 * FilterSimpleAdhocReport and FilterP32From20172018TaxYear, and two message boxes as pre forms.
 */
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterP32 : QueryFormatterBase
    {
        /// <summary>
        /// null rather than an empty array, as in QueryFormatterP14 and QueryFormatterP35.
        /// </summary>
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get { return null; }
        }

        protected override RuleBase[] SpecificRules
        {
            get { return new RuleBase[] { }; }
        }

        protected override FilterBase[] QueryFilters
        {
            get
            {
                return new FilterBase[]
            {
                new FilterSimpleAdhocReport(),
                new FilterP32From20172018TaxYear()
            };
            }
        }

        /// <summary>
        /// Both message boxes are listed as pre forms, while UIPostForms stays an empty array.
        /// </summary>
        protected override UIBase[] UIPreForms
        {
            get
            {
                return new UIBase[]
                {
                    new P32UpdatesMessageBox(),
                    new P32UpdateMessageBox_From20172018()
                };
            }
        }

        protected override UIBase[] UIPostForms
        {
            get { return new UIBase[] { }; }
        }
    }
}
