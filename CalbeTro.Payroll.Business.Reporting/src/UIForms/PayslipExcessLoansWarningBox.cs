/*
 * Specializes the excess-items warning box for payslip loans, returning constant answers to the
 * base class's hooks: explanation text, a limit of 10 items, a view name and a description root.
 */
using System;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
    class PayslipExcessLoansWarningBox : BaseExcessItemsWarningBox
    {
        /// <summary>
        /// This limit is lower than the 30 used for deductions and payments, and it is read only
        /// through GetMaximumNumberOfItems.
        /// </summary>
        private const int _noOfLoans = 10;
        private const string _viewToProcess = "PayslipLoans";
        private const string _loanDescriptionRoot = "paysliploans.desc";

        public PayslipExcessLoansWarningBox()
        {
        }

        protected override String GetExplanationText() {
            return "The following employees have too many loans for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.";
        }

        protected override int GetMaximumNumberOfItems() {
            return _noOfLoans;
        }

        protected override String GetViewToProcess() {
            return _viewToProcess;
        }

        protected override String GetItemRootDescription() {
            return _loanDescriptionRoot;
        }
    }
}
