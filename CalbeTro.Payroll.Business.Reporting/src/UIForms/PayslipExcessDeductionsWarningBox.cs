/*
 * Sets up the excess-items warning for payslip deductions, with the PayslipDeductions alias, the
 * deduction description prefix and wording that names deductions.
 */
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
  internal class PayslipExcessDeductionsWarningBox: BaseExcessItemsWarningBox
  {
    /// <summary>
    /// Highest deduction column number that is queried for excess items.
    /// </summary>
    private const int _noOfDeductions = 30;
    private const string _viewToProcess = "PayslipDeductions";
    private const string _deductionDescriptionRoot = "payslipdeductions.desc";
    public PayslipExcessDeductionsWarningBox()
    {
    }

    protected override string GetExplanationText()
    {
      return "The following employees have too many deductions for this payslip layout.\n\nTry clearing the Show Zero Values flag in company settings to reduce the number of items shown.";
    }

    protected override int GetMaximumNumberOfItems()
    {
      return _noOfDeductions;
    }

    protected override string GetViewToProcess()
    {
      return _viewToProcess;
    }

    protected override string GetItemRootDescription()
    {
      return _deductionDescriptionRoot;
    }
  }
}
