/*
 * Reasons an employee record is disabled, as single-bit flags that combine with bitwise OR; for
 * example, Leaver | OnTradeDispute is 0x30.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [Flags]
  [DefaultValue(EmployeeDisableReason.NotDisabled)]
  public enum EmployeeDisableReason
  {
    /// <summary>
    /// NotDisabled is bit 0x1 rather than zero, so default(EmployeeDisableReason), which is 0,
    /// matches no member, and ToString prints 0.
    /// </summary>
    [Description("Not disabled")]
    NotDisabled = 0x1,

    [Description("Employee is less than 16 years old")]
    LessThanSixteen = 0x2,

    [Description("Employee is a Non UK Worker")]
    NonUKWorker = 0x4,

    [Description("Employee has already been updated for the pay reference period")]
    PreviouslyUpdated = 0x8,

    [Description("Employee is a Leaver")]
    Leaver = 0x10,

    [Description("Employee is on Trade Dispute")]
    OnTradeDispute = 0x20,

    [Description("Employee is over 75 years old")]
    OverSeventyFive = 0x40
  }
}
