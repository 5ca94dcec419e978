using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  /// <summary>
  /// Values are positional, so Variable is zero and matches both the declared default and
  /// default(DeductionStatus).
  /// </summary>
  [Serializable]
  [DefaultValue(DeductionStatus.Variable)]
  public enum DeductionStatus
  {
    /// <summary>
    /// Nothing special.  The normal case
    /// </summary>
    [Description("Variable")]
    Variable,

    /// <summary>
    /// Fixed.
    /// </summary>
    [Description("Fixed")]
    Fixed,

    /// <summary>
    /// This member has no summary, only its display description.
    /// </summary>
    [Description("Global")]
    Global
  }
}
