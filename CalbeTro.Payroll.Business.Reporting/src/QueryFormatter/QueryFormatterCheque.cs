/*
 * Configures the shared query formatting for cheque reports: an employee security join, the
 * employee and employee loan filters, no report-specific rules and no forms.
 */
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.UIForms;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterCheque : QueryFormatterBase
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
                // Empty, so only the base class's common rules are processed, RuleDateParameter
                // first and then RuleCompanyView.
                return new RuleBase[] { };
            }
        }

        protected override FilterBase[] QueryFilters
        {
            get
            {
                // FilterEmployees is processed before FilterEmployeeLoans.
                return new FilterBase[] { new FilterEmployees(), new FilterEmployeeLoans() };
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
