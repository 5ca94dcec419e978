/*
 * Period over which contracted hours are counted; Month (3) is the DefaultValue, but
 * default(EmployeeContractedHoursEvery) is Week.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(EmployeeContractedHoursEvery.Month)]
  public enum EmployeeContractedHoursEvery
  {
    [Description("Week")]
    Week,

    [Description("Fortnight")]
    Fortnight,

    [Description("Four Weeks")]
    FourWeeks,

    [Description("Month")]
    Month
  }
}
