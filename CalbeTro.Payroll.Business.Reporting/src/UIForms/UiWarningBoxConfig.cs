/*
 * Holds a process-wide switch that lets Show skip the warning dialog; it defaults to true.
 */
namespace CalbeTro.Payroll.Business.Reporting.UIForms
{
  public static class UiWarningBoxConfig
  {
    public static bool ShowWarningDialog { get; set; } = true;
  }
}
