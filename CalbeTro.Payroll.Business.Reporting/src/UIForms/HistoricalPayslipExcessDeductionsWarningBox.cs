/*
 * Specializes the excess-items warning box for payslip deductions, answering the base class's
 * hooks with constants: explanation text, a limit of 30 items, a view name and a description root.
 */
using System;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
    class HistoricalPayslipExcessDeductionsWarningBox : BaseExcessItemsWarningBox
    {
        private const int _noOfDeductions = 30;
        private const string _viewToProcess = "PayslipDeductions";
        private const string _deductionDescriptionRoot = "payslipdeductions.desc";

        public HistoricalPayslipExcessDeductionsWarningBox()
        {
        }

        /// <summary>
        /// The two newlines leave a blank line between the warning and the suggested remedy of
        /// clearing the Show Zero Values flag.
        /// </summary>
        protected override string GetExplanationText() {
            return "The following employees have too many deductions for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.";
        }

        protected override int GetMaximumNumberOfItems() {
            return _noOfDeductions;
        }

        protected override String GetViewToProcess() {
            return _viewToProcess;
        }

        protected override String GetItemRootDescription() {
            return _deductionDescriptionRoot;
        }
    }
}
