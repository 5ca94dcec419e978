/*
 * Sets up the excess-items warning for payslip attachments: the PayslipAttachments alias, the
 * attachment description prefix, a limit of 12 columns and explanation text that names
 * attachments.
 */
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
    internal class PayslipExcessAttachmentsWarningBox : BaseExcessItemsWarningBox
    {
        /// <summary>
        /// Highest attachment column number that is queried; the columns above those the query
        /// selects, up to this one, count as excess.
        /// </summary>
        private const int _noOfAttachments = 12;
        private const string _viewToProcess = "PayslipAttachments";
        private const string _attachmentDescriptionRoot = "payslipattachments.desc";

        public PayslipExcessAttachmentsWarningBox()
        {
        }

        protected override string GetExplanationText()
        {
            return "The following employees have too many attachments for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.";
        }

        protected override int GetMaximumNumberOfItems()
        {
            return _noOfAttachments;
        }

        protected override string GetViewToProcess()
        {
            return _viewToProcess;
        }

        protected override string GetItemRootDescription()
        {
            return _attachmentDescriptionRoot;
        }
    }
}
