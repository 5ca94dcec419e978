/*
 * Specializes the excess-items warning box for payslip attachments by overriding base hooks that
 * supply explanation text, an item limit of 12, the view name to process and a description root
 * string. All values are constants, so every instance returns the same answers.
 */
using System;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
    class HistoricalPayslipExcessAttachmentsWarningBox : BaseExcessItemsWarningBox
    {
        private const int _noOfAttachments = 12;
        private const string _viewToProcess = "PayslipAttachments";
        private const string _attachmentDescriptionRoot = "payslipattachments.desc";

        public HistoricalPayslipExcessAttachmentsWarningBox()
        {
        }

        protected override string GetExplanationText() {
            return "The following employees have too many attachments for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.";
        }

        /// <summary>
        /// Returns the fixed limit of 12 as this box's maximum item count.
        /// </summary>
        protected override int GetMaximumNumberOfItems() {
            return _noOfAttachments;
        }

        protected override String GetViewToProcess() {
            return _viewToProcess;
        }

        protected override String GetItemRootDescription() {
            return _attachmentDescriptionRoot;
        }
    }
}
