/*
 * Sick pay terms; Blank is 0, the DefaultValue, and displays as empty text.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(EmployeeSSPTerms.Blank)]
  public enum EmployeeSSPTerms
  {
    [Description("")]
    Blank,
    [Description("Company Sick Pay")]
    CompanySickPay,
    [Description("Occupational Sick Pay")]
    OccupationalSickPay
  }
}
