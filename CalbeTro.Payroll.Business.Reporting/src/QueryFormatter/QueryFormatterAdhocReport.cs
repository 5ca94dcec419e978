/*
 * Configures ad hoc payroll reports by overriding the QueryFormatterBase properties. It uses the
 * employee security join and thirteen rules, covering employer status, the current payslip items,
 * cheques, several analyses and the coinage heading. It also adds four filters and shows no forms.
 * Each getter builds a new array and new objects on every read.
 */
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterAdhocReport : QueryFormatterBase
    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {
            get {return new SecurityJoinBase[] { new SecurityJoinEmployee() };}
        }

        protected override RuleBase[] SpecificRules
        {
            get {return new RuleBase[]{
            new RuleEmployerStatus(),
            new RuleCsaReport(),
            new RulePayslipPaymentsCurrent(),
            new RulePayslipDeductionsCurrent(),
            new RulePayslipLoansCurrent(),
            new RulePayslipAttachmentsCurrent(),
            new RuleCheque(),
            new RulePaymentAnalysis(),
            new RuleDeductionAnalysis(),
            new RuleAttachmentAnalysis(),
            new RuleLoanAnalysis(),
            new RuleCashAnalysis(),
            new RuleCoinageHeading()
            };}
        }

        /// <summary>
        /// FilterSimpleAdhocReport is also the first filter of QueryFormatterP32, and the employee
        /// and employee loan pair matches QueryFormatterPreUpdate.
        /// </summary>
        protected override FilterBase[] QueryFilters
        {
            get
            {
                return new FilterBase[]
           {

                    new FilterAdhocReport(),
                    new FilterSimpleAdhocReport(),
                    new FilterEmployees(),
                    new FilterEmployeeLoans()
             };
            }
        }

        /// <summary>
        /// Both form lists are empty arrays, not null.
        /// </summary>
        protected override UIBase[] UIPreForms
        {
            get {return new UIBase[]{};}
        }

        protected override UIBase[] UIPostForms
        {
            get {return new UIBase[]{};}
        }
    }
}
