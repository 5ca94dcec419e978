/*
 * Holds the reasons a worker's pension status changed in a period as bit flags, so several reasons
 * can be set in one value.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// Each non-zero member is a distinct power of two: NewStarter | TurnsTwentyTwo gives 0x4 | 0x8
    /// = 12, and HasFlag(NewStarter) on it returns true.
    /// </summary>
    [System.Serializable]
    [Flags]
    [DefaultValue(ChangeReason.NoChange)]
    public enum ChangeReason
    {
        /// <summary>
        /// NoChange is 0, so a value equals it only when no other flag is set; HasFlag(NoChange) is
        /// true for every value, so it cannot test for it.
        /// </summary>
        [Description("No change")] NoChange = 0,
        [Description("Postponement ends this period")] PostponementEnding = 0x1,
        [Description("Worker category has changed this period")] WorkerCategoryChanged = 0x2,
        [Description("Employee is a new starter")] NewStarter = 0x4,
        [Description("Employee turns 22 this period")] TurnsTwentyTwo = 0x8,
        [Description("Eligible jobholder automatically enrolled this period")] EligibleJobholderEnrolled = 0x10,
        [Description("Data has been received from pension provider")] DateReceivedFromPensionProvider = 0x20,
        [Description("Eligible jobholder due to payspike")] EligibleJobholderDueToPayspike = 0x40,
        [Description("Eligible Jobholder cyclically re-enrolled this period")] CyclicallyReenrolled = 0x80
    }
}
