/*
 * Units for the length of an employment period; Blank is 0 and the DefaultValue.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(EmployeeEmpPeriodTimeScale.Blank)]
  public enum EmployeeEmpPeriodTimeScale
  {
    /// <summary>
    /// Passing null leaves Blank with no description text, where other Blank members use an empty
    /// string.
    /// </summary>
    [Description(null)]
    Blank,
    [Description("Days")]
    Days,
    [Description("Weeks")]
    Weeks,
    [Description("Months")]
    Months,
    [Description("Years")]
    Years
  }
}
