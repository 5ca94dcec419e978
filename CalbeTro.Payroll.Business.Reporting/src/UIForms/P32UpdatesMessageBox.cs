using System.Windows.Forms;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
  /// <summary>
  /// Before a P32 report runs: where the HMRC payments of the tax year have been edited by hand,
  /// tells the user that the report keeps those figures rather than updating them. The report
  /// always goes on.
  /// </summary>
  internal class P32UpdatesMessageBox : UIBase
  {
    public bool Show(VallaZoDataProviderContext context, VallaZoSchema schema, IQuery query)
    {
      if (!query.DataObject.ToString().ToLower().Contains("view_p32"))
      {
        return true;
      }

      if (UiWarningBoxConfig.ShowWarningDialog && PayrollUtilities.ManuallyEditHMRCPaymentsTable(context, schema))
      {
        MessageBox.Show("The HMRC payments for this tax year have been edited by hand, so this report shows them as they were entered and does not update them.",
          "P32", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      return true;
    }
  }
}
