/*
 * Kind of employment period; Blank is 0, the DefaultValue, and has an empty string as its display
 * text.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(EmployeeEmploymentPeriod.Blank)]
  public enum EmployeeEmploymentPeriod
  {
    [Description("")]
    Blank,
    [Description("Permanent")]
    Permanent,
    [Description("Fixed term")]
    FixedTerm,
    [Description("Temporary")]
    Temporary
  }
}
