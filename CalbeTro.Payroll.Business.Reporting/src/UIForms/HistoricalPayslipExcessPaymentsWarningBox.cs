/*
 * Specializes the excess-items warning box for payslip payments with a limit of 30, a view name
 * and a description root, all held as constants.
 */
using System;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
    class HistoricalPayslipExcessPaymentsWarningBox : BaseExcessItemsWarningBox
    {
        private const int _noOfPayments = 30;
        private const string _viewToProcess = "PayslipPayments";
        private const string _paymentDescriptionRoot = "payslippayments.desc";

        public HistoricalPayslipExcessPaymentsWarningBox()
        {
        }

        /// <summary>
        /// This class has no GetExplanationText override, so the base class's version of that text
        /// applies.
        /// </summary>
        protected override int GetMaximumNumberOfItems() {
            return _noOfPayments;
        }

        protected override String GetViewToProcess() {
            return _viewToProcess;
        }

        protected override String GetItemRootDescription() {
            return _paymentDescriptionRoot;
        }
    }
}
