using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  /// <summary>
  /// None is zero and matches the declared default.
  /// </summary>
  [Serializable]
  [DefaultValue(GroupEmployeeOption.None)]
  public enum GroupEmployeeOption
  {
    [Description("None")]
    None,

    [Description("Cost Centre")]
    CostCentre,

    [Description("Department")]
    Department,
    // The other names of the domain enum, which the app services map by name.
    [Description("Cost Centre")]
    Reference1 = CostCentre,
    [Description("Department")]
    Reference2 = Department,
    [Description("None")]
    PayReferenceOnly = None,
    [Description("Cost Centre")]
    Cost_Centre = CostCentre
  }
}
