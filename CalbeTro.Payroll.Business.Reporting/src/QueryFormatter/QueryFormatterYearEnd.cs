/*
 * Configures year-end reports with the employee security join and the employee and employee loan
 * filters. It adds no specific rules and no forms.
 */
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterYearEnd : QueryFormatterBase
    {
        /// <summary>
        /// The array holds one SecurityJoinEmployee, built anew on every read.
        /// </summary>
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get
            {
                return new SecurityJoinBase[]
                {
                    new SecurityJoinEmployee()
                };
            }
        }

        /// <summary>
        /// The rule array is empty. QueryFormatterPreUpdate has the same join and filters but adds
        /// twelve rules, so this formatter differs from it only by having none.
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
                    new FilterEmployees(),
                    new FilterEmployeeLoans()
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
