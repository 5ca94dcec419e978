using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  /// <summary>
  /// How often is the employee paid
  /// </summary>
  [Serializable]
  [DefaultValue(EmployeePaymentPeriod.Monthly)]
  public enum EmployeePaymentPeriod
  {
    /// <summary>
    /// Monthly is the declared default, but zero is FourWeekly, so an unset field reads as
    /// four-weekly. Annually comes after Unknown, so the order is not a frequency ranking.
    /// </summary>
    [Description("Four Weekly")]
    FourWeekly,
    [Description("Fortnightly")]
    Fortnightly,
    [Description("Weekly")]
    Weekly,
    [Description("Monthly")]
    Monthly,
    [Description("Unknown")]
    Unknown,
    [Description("Annually")]
    Annually,
    // The other names of the domain enum, which the app services map by name.
    [Description("Unknown")]
    NotSpecified = Unknown,
    [Description("Annually")]
    Annual = Annually,
    [Description("Four Weekly")]
    Forthly = FourWeekly,
    [Description("Fortnightly")]
    FortnightlyB = Fortnightly,
    [Description("Four Weekly")]
    LunarMonthlyA = FourWeekly,
    [Description("Annually")]
    Yearly = Annually,
    [Description("Annually")]
    Single = Annually
  }
}
