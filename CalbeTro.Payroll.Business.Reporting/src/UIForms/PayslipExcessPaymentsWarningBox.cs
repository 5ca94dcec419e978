/*
 * Sets up the excess-items warning for payslip payments, checking columns up to 30 and keeping the
 * base explanation text, which already names payments.
 */
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
  internal class PayslipExcessPaymentsWarningBox : BaseExcessItemsWarningBox
  {
    private const int _noOfPayments = 30;
    private const string _viewToProcess = "PayslipPayments";
    private const string _paymentDescriptionRoot = "payslippayments.desc";

    public PayslipExcessPaymentsWarningBox()
    {
    }

    protected override int GetMaximumNumberOfItems()
    {
      return _noOfPayments;
    }

    protected override string GetViewToProcess()
    {
      return _viewToProcess;
    }

    protected override string GetItemRootDescription()
    {
      return _paymentDescriptionRoot;
    }
  }
}
