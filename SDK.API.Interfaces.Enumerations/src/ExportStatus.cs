/*
 * Pending is 0 and the DefaultValue, but its Description reads "Unknown", not "Pending".
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(ExportStatus.Pending)]
  public enum ExportStatus
  {
    [Description("Unknown")]
    Pending,

    [Description("Accepted")]
    Accepted,

    [Description("Rejected")]
    Rejected
  }
}
