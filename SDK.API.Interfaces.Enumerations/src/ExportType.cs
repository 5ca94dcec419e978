/*
 * Explicit values 0 to 9 fix each member's stored number regardless of order. Several descriptions
 * differ from the names, for example PensionContributions displays as "Contribution Schedules".
 * None (0) is the default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(ExportType.None)]
  public enum ExportType
  {
    [Description("None")]
    None                 = 0,
    [Description("Contribution Schedules")]
    PensionContributions = 1,
    [Description("Member Enrolments")]
    PensionEnrolments    = 2,
    [Description("Member Cancellations")]
    PensionCancellations = 3,
    [Description("Export")]
    Export               = 4,
    [Description("Export All")]
    ExportAll            = 5,
    [Description("Configured")]
    Configured           = 6,
    [Description("Failed")]
    Failed               = 7,
    [Description("Reconcile")]
    Reconcile            = 8,
    [Description("Success")]
    Success              = 9
  }
}
