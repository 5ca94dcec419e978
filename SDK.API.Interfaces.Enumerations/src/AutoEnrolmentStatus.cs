using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// None is 0, matching both DefaultValue and the CLR default.
    /// </summary>
    [System.Serializable]
    [DefaultValue(AutoEnrolmentStatus.None)]
    public enum AutoEnrolmentStatus
    {
        [Description("-")] None = 0,
        [Description("Opt-out")] OptOut = 1,
        [Description("Opt-in")] OptIn = 2,
        [Description("Auto-enrolled")] AutoEnrolled = 3,
        /// <summary>
        /// Both postponement labels read Postponed, and only the bracketed letter separates them.
        /// </summary>
        [Description("Postponed (E)")] EligibleJobholderPostponed = 4,
        [Description("Postponed (C)")] CompanyPostponed = 5,
        [Description("Contractual")] ContractuallyEnrolled = 6,
        [Description("Cessation")] Cessation = 7,
        [Description("Joined")] Joined = 8,
        [Description("Left")] Left = 9,
        [Description("Re-enrolled")] CyclicallyReEnrolled = 10,
        // The other members of the domain enum of the same name (aliases and the assessment's
        // own states), with the same values, since the app services map between the two by
        // member name and the DTO mapper by value.
        [Description("Not applicable")]
        NotEnrolled = None,
        [Description("Not applicable")]
        RefusedOrNotApplicable = None,
        [Description("Not applicable")]
        Unavailable = None,
        // The names the auto-enrolment assessment (Autoenrolment.DomainServices) gives the same
        // states.
        [Description("Not applicable")]
        NotSet = None,
        [Description("Not applicable")]
        NotSpecified = None,
        [Description("Not applicable")]
        Unknown = None,
        [Description("Not applicable")]
        NotAssessedAiTypeA = None,
        [Description("Opt-out")]
        OptedOut = OptOut,
        [Description("Opt-out")]
        EnrolledAiExistingTypeAOptedOut = OptOut,
        [Description("Opt-in")]
        OptedIn = OptIn,
        [Description("Opt-in")]
        Opted_In = OptIn,
        [Description("Auto-enrolled")]
        Enrolled = AutoEnrolled,
        [Description("Auto-enrolled")]
        Autoenrolled = AutoEnrolled,
        [Description("Auto-enrolled")]
        AE = AutoEnrolled,
        [Description("Auto-enrolled")]
        EnrolledAiExistingTypeADutyStart = AutoEnrolled,
        [Description("Postponed (E)")]
        PostponedByCompany = EligibleJobholderPostponed,
        [Description("Postponed (E)")]
        NotYetEnrolledExistingTypeAJO = EligibleJobholderPostponed,
        [Description("Postponed (C)")]
        PostponedByWorker = CompanyPostponed,
        [Description("Postponed (C)")]
        NotYetEnrolledExistingTypeAWorker = CompanyPostponed,
        [Description("Re-enrolled")]
        Cyclical = CyclicallyReEnrolled,
        // States of the assessment with no display name of their own above.
        [Description("Enrolled (existing member)")]
        EnrolledAiExistingTypeA = 11,
        [Description("Member")]
        EnrolledAiExistingTypeAExitNotProcessed = 12,
        [Description("Notice to leave (worker)")]
        EnrolledAiExistingTypeAWorkerExpired = 13,
        [Description("Notice to leave (jobholder)")]
        EnrolledAiExistingTypeAJOExpired = 14,
        [Description("Did not need to re-enrol")]
        DidNotNeedToReEnrol = 15,
        [Description("Opt-out after deadline")]
        OptOutAfterDeadline = 16,
        [Description("Do not assess")]
        DoNotAssess = 17,
        [Description("Other employer's qualifying scheme")]
        RearrangedOtherEmployerQualifyingScheme = 18,
        // The members the enrolled check (EnrolmentStatusHelper) counts; a worker the assessment
        // has just auto-enrolled is not one of them yet.
        [Description("Active member")]
        ActiveMember = 19,
        [Description("Deferred member")]
        DeferredMember = 20,
        [Description("Active member")]
        BasicEnrollment = ActiveMember,
        [Description("Deferred member")]
        InductionPeriod = DeferredMember,
        [Description("Postponed")]
        Postponed = 21,
        // The states the Hill Valley set-up and the provider export (Autoenrolment.AppServices)
        // name.
        [Description("Eligible jobholder")]
        EligibleJobholder = 22,
        [Description("Enquiry made")]
        EnquiryMade = 23,
        [Description("Transitional (carry on)")]
        TransitionalCarryOn = 24,
        [Description("Transitional (automatic)")]
        TransitionalAutomatic = 25,
        [Description("Automatic rejoinee")]
        AutomaticRejoinee = 26,
        [Description("Automatic reactivation")]
        AutomaticReactivation = 27,
        [Description("Opt-in (carry on)")]
        OptInCarryOn = 28,
        [Description("Auto-enrolled")]
        Active = AutoEnrolled,
        [Description("Auto-enrolled")]
        Enrol = AutoEnrolled,
        [Description("Opt-in")]
        OptInScheme = OptIn,
        [Description("Opt-in")]
        OptInEligible = OptIn,
        [Description("Joined")]
        Staged = Joined,
        [Description("Left")]
        HistoricLeaver = Left,
        // The spellings the AE screens (QuaviTia.ZALVADOR.Modules.AE.*) use for the same states.
        [Description("Opt-in")]
        Opt_In = OptIn,
        [Description("Opt-out")]
        Opt_Out = OptOut,
        [Description("Opt-out")]
        Opted_out = OptOut,
        [Description("Auto-enrolled")]
        AutoEnroled = AutoEnrolled,
        [Description("Auto-enrolled")]
        AutomaticEnrolment = AutoEnrolled,
        [Description("Postponed (E)")]
        JobholderPostponed = EligibleJobholderPostponed,
        [Description("Contractual")]
        ContractuallyEnrolledOrFTC = ContractuallyEnrolled,
        [Description("Left")]
        LeftTheCompany = Left,
        [Description("Joined")]
        HasJoined = Joined,
        [Description("Eligible jobholder")]
        EligibleJobHolder = EligibleJobholder,
        // The arrangement states the AE screens (QuaviTia.ZALVADOR.Modules.AE.Common) test for,
        // which no assessment gives.
        [Description("Apply arrangement")]
        ApplyArrangement = 29,
        [Description("Defer or apply arrangement")]
        DeferOrApplyArrangement = 30,
        [Description("Defer and apply arrangement")]
        DeferAndApplyArrangement = 31,
        // The states the AE screens (QuaviTia.ZALVADOR.Modules.AE.UI) test and show that no
        // assessment gives.
        [Description("Opt-in pending")]
        OptInPending = 32,
        [Description("Postponed")]
        DWOPOSTPONE = 33,
        [Description("Postponed")]
        NB = 34
    }
}
