/*
 * Configures the pre-update report with the employee security join, the employee and employee loan
 * filters, and no forms. Its twelve rules combine the current payslip items and cheques with
 * payment, deduction, attachment, loan and cash analysis and the coinage heading.
 */
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterPreUpdate : QueryFormatterBase

    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {get{return new SecurityJoinBase[] { new SecurityJoinEmployee() };}}

        /// <summary>
        /// From RulePayslipPaymentsCurrent onward this matches the rule list of
        /// QueryFormatterAdhocReport. The only difference is that this list starts with
        /// RuleTaxCodeHistory, where that one starts with RuleEmployerStatus and RuleCsaReport.
        /// </summary>
        protected override RuleBase[] SpecificRules
            {get {return new RuleBase[]{
            
            new RuleTaxCodeHistory(),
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
        };}}

        /// <summary>
        /// The same two filters as QueryFormatterScheduleOfPayments and QueryFormatterYearEnd.
        /// </summary>
        protected override FilterBase[] QueryFilters
            {   get {return new FilterBase[]
            {

                new FilterEmployees(),
                new FilterEmployeeLoans()
            };}}

        protected override UIBase[] UIPreForms
        {get{return new UIBase[] { };}}

        protected override UIBase[] UIPostForms
        {get{return new UIBase[] { };}}
    
    }
}
