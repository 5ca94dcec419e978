/*
 * Configures the shared query formatting for employee reports: an employee security join, the tax
 * code history rule, the employee and employee loan filters, and no forms.
 */
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.UIForms;
using CalbeTro.Payroll.Business.Reporting.Filters;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterEmployee : QueryFormatterBase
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
                // Runs before the base class's common rules, RuleDateParameter and then
                // RuleCompanyView.
                return new RuleBase[]{
                    new RuleTaxCodeHistory()
                };
            }
        }

        protected override FilterBase[] QueryFilters
        {
            get
            {
                // Same filter pair and order as cheque reports: employees first, then loans.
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
