/*
 * None is 0 and the DefaultValue; the description of TaxAndNIC keeps the name without spaces.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(EmployerPays.None)]
  public enum EmployerPays
  {
    [Description("None")]
    None,
    [Description("Tax")]
    Tax,
    [Description("TaxAndNIC")]
    TaxAndNIC
  }
}
