/*
 * Blank (0, empty description) is both the DefaultValue and the language default; the other
 * members map to display text with spaces, such as "Full Time".
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  /// <summary>
  /// What is the employment status of the employee?
  /// </summary>
  [Serializable]
  [DefaultValue(EmploymentStatusType.Blank)]
  public enum EmploymentStatusType
  {
    [Description("")]
    Blank,

    [Description("Full Time")]
    FullTime,

    [Description("Part Time")]
    PartTime,

    [Description("Temporary")]
    Temporary,

    [Description("Contractor")]
    Contractor,

    [Description("Expatriate")]
    Expatriate,

    [Description("Pension")]
    Pension
  }
}
