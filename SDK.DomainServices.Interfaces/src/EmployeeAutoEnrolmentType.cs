using System.ComponentModel;

using SDK.CrossCutting;

namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// AutoEnrolled is the zero value and the declared default.
    /// </summary>
    [DefaultValue(AutoEnrolled)]
    public enum EmployeeAutoEnrolmentType
    {
        [Description("AutoEnrolled")]
        AutoEnrolled,

        [Description("Opted In")]
        OptIn,

        [Description("Opted Out")]
        OptOut,

        [Description("Cyclically Re-enrolled")]
        CyclicallyReenrolled,

        [Description("AutoEnrolled (existing member)")]
        EnrolledAutomaticExisting,

        [Description("Not AutoEnrolled")]
        NotAutoEnroled,

        [Description("Postponement Exists")]
        PostponementExists,

        // The names the auto-enrolment services (Autoenrolment.DomainServices) give the same
        // records: an opt-out is logged as StillActive, the joiners of an export are the automatic,
        // opt-in and re-enrolment records, its leavers the opt-outs.
        [Description("AutoEnrolled")]
        EnrolledAutomatic = AutoEnrolled,
        [Description("AutoEnrolled")]
        Autoenrolment = AutoEnrolled,
        [Description("AutoEnrolled")]
        AutoEnrolment = AutoEnrolled,
        [Description("AutoEnrolled")]
        Joiner = AutoEnrolled,
        [Description("Opted In")]
        OptedIn = OptIn,
        [Description("Opted In")]
        OptinAutoenrolment = OptIn,
        [Description("Opted In")]
        AutomaticOptIn = OptIn,
        [Description("Opted In")]
        TransferIn = OptIn,
        [Description("Opted Out")]
        OptedOut = OptOut,
        [Description("Opted Out")]
        OptoutAutoenrolment = OptOut,
        [Description("Opted Out")]
        StillActive = OptOut,
        [Description("Opted Out")]
        OptInWorker = OptOut,
        [Description("Cyclically Re-enrolled")]
        CyclicalReenrolled = CyclicallyReenrolled,
        [Description("Cyclically Re-enrolled")]
        ChangeToPostponed = CyclicallyReenrolled,
        // The names the app services (Autoenrolment.AppServices) give the records: the provider
        // export reads an opt-in as an entitled joiner and a re-enrolment as a rejoiner; the Hill
        // Valley set-up logs its enrolments on the payroll.
        [Description("AutoEnrolled")]
        Automatic = AutoEnrolled,
        [Description("AutoEnrolled")]
        OnPayroll = AutoEnrolled,
        [Description("AutoEnrolled (existing member)")]
        AlreadyAutoEnroled = EnrolledAutomaticExisting,
        [Description("Opted In")]
        EntitledJoiner = OptIn,
        [Description("Cyclically Re-enrolled")]
        Rejoinder = CyclicallyReenrolled,
    }
}
