/*
 * Records why a worker's auto-enrolment assessment changed in a period, as bit flags with display
 * text in Description attributes and NoChange as the DefaultValue. The base flags are 0 and the
 * powers of two from 1 to 1024. Every later member is an alias that shares a base flag's value and
 * text.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Members are bit flags and may be combined, for example NewStarter | TurnsTwentyTwo is 12. A
    /// combined value has no description of its own, so read single flags only.
    /// </summary>
    [Flags]
    [DefaultValue(ChangeReason.NoChange)]
    public enum ChangeReason
    {
        /// <summary>
        /// x &amp; NoChange is always 0, and HasFlag(NoChange) is true for every value, so "no
        /// change" is detected by comparing the whole value to 0.
        /// </summary>
        [Description("No change")]
        NoChange = 0,
        [Description("Postponement ends this period")]
        PostponementEnding = 1,
        [Description("Worker category has changed this period")]
        WorkerCategoryChanged = 2,
        [Description("Employee is a new starter")]
        NewStarter = 4,
        [Description("Employee turns 22 this period")]
        TurnsTwentyTwo = 8,
        [Description("Eligible jobholder automatically enrolled this period")]
        EligibleJobholderEnrolled = 16,
        [Description("Data has been received from pension provider")]
        DataReceivedFromPensionProvider = 32,
        [Description("Eligible jobholder due to payspike")]
        EligibleJobholderDueToPaySpike = 64,
        [Description("Eligible Jobholder cyclically re-enrolled this period")]
        CyclicallyReenrolled = 128,
        [Description("Employee is no longer a low earner")]
        NoLongerLowEarner = 256,
        [Description("Work start date has changed")]
        WorkstartedDateChanged = 512,
        /// <summary>
        /// DoBChanged at 1024 is the highest flag, so every combination of flags lies between 0 and
        /// 2047.
        /// </summary>
        [Description("Date of birth has changed")]
        DoBChanged = 1024,
        // The names the assessment (Autoenrolment.DomainServices) gives the changes above.
        [Description("Postponement ends this period")]
        PostponementDue = PostponementEnding,
        [Description("Worker category has changed this period")]
        EmployeeStatusChange = WorkerCategoryChanged,
        [Description("Employee is a new starter")]
        NewStarter_Monthly = NewStarter,
        /// <summary>
        /// ReachedAge22 and PastTwentyTwo both equal 8, so setting either one sets the same bit as
        /// TurnsTwentyTwo.
        /// </summary>
        [Description("Employee turns 22 this period")]
        ReachedAge22 = TurnsTwentyTwo,
        [Description("Employee turns 22 this period")]
        PastTwentyTwo = TurnsTwentyTwo,
        [Description("Eligible jobholder automatically enrolled this period")]
        EmployeeConvertedToJobholder = EligibleJobholderEnrolled,
        /// <summary>
        /// Three aliases equal 64, so a value built from PaySpike tests true against
        /// EligibleJobholderDueToPaySpike, EmployeeEarningChange and PayInThresholds alike.
        /// </summary>
        [Description("Eligible jobholder due to payspike")]
        EmployeeEarningChange = EligibleJobholderDueToPaySpike,
        [Description("Eligible jobholder due to payspike")]
        PaySpike = EligibleJobholderDueToPaySpike,
        [Description("Eligible jobholder due to payspike")]
        PayInThresholds = EligibleJobholderDueToPaySpike
    }
}
