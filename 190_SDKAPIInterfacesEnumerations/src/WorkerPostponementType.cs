using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// WorkerPostponementNone is 0, so the declared default and an uninitialised field agree.
    /// </summary>
    [Serializable, DefaultValue(WorkerPostponementType.WorkerPostponementNone)]
    public enum WorkerPostponementType
    {
        [Description("No postponement")]
        WorkerPostponementNone,
        /// <summary>
        /// This member shares its name with the WorkerPostponementPeriod enum, so code in this
        /// namespace may need to qualify which one it means.
        /// </summary>
        [Description("Worker Postponement Period")]
        WorkerPostponementPeriod,
        [Description("Worker Postponement Date")]
        WorkerPostponementDate
    }
}
