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
    Department
  }
}
