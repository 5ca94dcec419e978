using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// The descriptions match the member names, and Default() returns Worker.
    /// </summary>
    [DefaultValue(AEPostponementType.Worker)]
    public enum AEPostponementType
    {
        [Description("Worker")]
        Worker
        ,[Description("EligibleJobholder")]
        EligibleJobholder
        ,[Description("DBHybridTransitionalPeriod")]
        DBHybridTransitionalPeriod,
        [Description("NotSet")]
        NotSet = -1,
        // The staging-date postponement of workers, and the postponement of an eligible
        // jobholder's enrolment date.
        [Description("Worker")]
        EffectiveEnrolmentDate = Worker,
        [Description("EligibleJobholder")]
        PostponeDate = EligibleJobholder
    }
}
