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
        WorkerPostponementDate,
        // The names the auto-enrolment settings (Autoenrolment.AppServices) give the same choices:
        // no postponement of the duty start date, a number of months from it, or a date of the
        // employer's choosing.
        [Description("No postponement")]
        EmployerSpecified = WorkerPostponementNone,
        [Description("Worker Postponement Period")]
        MonthsFromDutiesStart = WorkerPostponementPeriod,
        [Description("Worker Postponement Date")]
        SpecifiedDate = WorkerPostponementDate
    }
}
