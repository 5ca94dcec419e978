/*
 * Lists how many months a worker's postponement can run, from none to three.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// Each member's value equals its month count, from None as 0 to ThreeMonths as 3.
    /// </summary>
    [Serializable, DefaultValue(WorkerPostponementPeriod.None)]
    public enum WorkerPostponementPeriod
    {
        [Description("")]
        None,
        [Description("1 month")]
        OneMonth,
        [Description("2 Months")]
        TwoMonths,
        [Description("3 Months")]
        ThreeMonths
    }
}
