using System.Windows.Forms;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;
using CalbeTro.Payroll.Business.Reporting.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
  /// <summary>
  /// Before a P32 report for the 2017/2018 tax year or later runs: tells the user that the report
  /// works out the Employment Allowance and Apprenticeship Levy of each month and stores them with
  /// the HMRC payments, unless those have been edited by hand. The report always goes on.
  /// </summary>
  internal class P32UpdateMessageBox_From20172018 : UIBase
  {
    public bool Show(VallaZoDataProviderContext context, VallaZoSchema schema, IQuery query)
    {
      if (!query.DataObject.ToString().ToLower().Contains("view_p32from2017_2018")
        || context.ProcessDate < CalculationUtilities.GetStartDateForApprenticeshipLevyLegislation())
      {
        return true;
      }

      if (UiWarningBoxConfig.ShowWarningDialog && !PayrollUtilities.ManuallyEditHMRCPaymentsTable(context, schema))
      {
        MessageBox.Show("This report works out the Employment Allowance and Apprenticeship Levy for each month of the tax year and updates the HMRC payments with them.",
          "P32", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      return true;
    }
  }
}
