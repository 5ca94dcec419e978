/*
 * Configures historical payslip reports in two variants chosen by the constructor flag. The flag
 * is stored and handed to each of the four historical payslip rules, and the offline variant gets
 * one extra filter. Security goes through the update join rather than the employee join, and four
 * excess-item warning boxes are listed as post forms.
 */
using System.Linq;
using CalbeTro.Payroll.Business.Reporting.SecurityJoins;
using CalbeTro.Payroll.Business.Reporting.Filters;
using CalbeTro.Payroll.Business.Reporting.Rules;
using CalbeTro.Payroll.Business.Reporting.UIForms;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    internal class QueryFormatterHistoricalPayslip : QueryFormatterBase

    {
        /// <summary>
        /// Set only by the constructor and read by the getters each time they run, so the variant
        /// stays fixed for the life of the instance.
        /// </summary>
        private bool _isOnlinePayslip;
        public QueryFormatterHistoricalPayslip(bool isOnlinePayslip)
        {
            _isOnlinePayslip = isOnlinePayslip;
        }
        protected override SecurityJoinBase[] SecurityJoinObjects
        {get{return new SecurityJoinBase[] { new SecurityJoinUpdate() };}}

        protected override RuleBase[] SpecificRules
            {get {return new RuleBase[]{
            new RulePayslipPaymentsHistorical(_isOnlinePayslip),
            new RulePayslipDeductionsHistorical(_isOnlinePayslip),
            new RulePayslipAttachmentsHistorical(_isOnlinePayslip),
            new RulePayslipLoansHistorical(_isOnlinePayslip)
        };}}

        protected override FilterBase[] QueryFilters
            {   get {
                    FilterBase[] filters = new FilterBase[]
            {

                new FilterUpdates(),
                new FilterUpdateHistory(),
                new FilterEmployeeHistory(),
                

            };
                    // Offline payslips (flag false, the HistoricalPayslip case in the factory) get
                    // FilterHistory after the other three filters, giving four in all. The online
                    // variant keeps three.
                    if (!_isOnlinePayslip)
                    {
                        // Append returns a new sequence and leaves the array unchanged, so its
                        // result must be turned back into an array and reassigned.
                        filters = filters.Append(new FilterHistory()).ToArray();
                    }
                    return filters;
                }}

        protected override UIBase[] UIPreForms
        {
            get
            {
                return new UIBase[] { };
            }
        }

        protected override UIBase[] UIPostForms
        {
            get
            {
                return new UIBase[]
                {
                    new HistoricalPayslipExcessPaymentsWarningBox(),
                    new HistoricalPayslipExcessDeductionsWarningBox(),
                    new HistoricalPayslipExcessLoansWarningBox(),
                    new HistoricalPayslipExcessAttachmentsWarningBox()
                };
            }
        }
    }
}
