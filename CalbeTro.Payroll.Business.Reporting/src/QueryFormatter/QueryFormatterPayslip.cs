/*
 * Configures payslip reports with the employee security join and the employee filter. Its rules
 * cover tax code history, the current payment, deduction, loan and attachment rules, cheques and
 * absence patterns. Four excess-item warning boxes are shown after the run.
 */
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterPayslip : QueryFormatterBase

    {
        protected override SecurityJoinBase[] SecurityJoinObjects
        {get{return new SecurityJoinBase[] { new SecurityJoinEmployee() };}}

        /// <summary>
        /// QueryFormatterPreUpdate opens with these same first six rules. RuleAbsencePatterns is
        /// the one rule here that it lacks.
        /// </summary>
        protected override RuleBase[] SpecificRules
            {get {return new RuleBase[]{
            
            new RuleTaxCodeHistory(),
            new RulePayslipPaymentsCurrent(),
            new RulePayslipDeductionsCurrent(),
            new RulePayslipLoansCurrent(),
            new RulePayslipAttachmentsCurrent(),
            new RuleCheque(),
            new RuleAbsencePatterns()
        };}}

        protected override FilterBase[] QueryFilters
            {   get {return new FilterBase[]
            {

                new FilterEmployees()
            };}}

        protected override UIBase[] UIPreForms
        {
            get
            {
                return new UIBase[] { };
            }
        }

        /// <summary>
        /// Mirrors the four warning boxes of QueryFormatterHistoricalPayslip, using the
        /// non-historical box classes.
        /// </summary>
        protected override UIBase[] UIPostForms
        {
            get
            {
                return new UIBase[]
                {
                    new PayslipExcessPaymentsWarningBox(),
                    new PayslipExcessDeductionsWarningBox(),
                    new PayslipExcessLoansWarningBox(),
                    new PayslipExcessAttachmentsWarningBox()
                };
            }
        }
    }
}
