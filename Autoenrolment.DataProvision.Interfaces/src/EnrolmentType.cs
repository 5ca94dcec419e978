namespace Autoenrolment.DataProvision.Interfaces
{
    public enum EnrolmentType
    {
        /// <summary>
        /// Zero value and default, distinct from NotApplicable.
        /// </summary>
        Unknown = 0,
        NotApplicable,
        AE,
        WWQE,
        OPTIN,
        VOLUNTARY,
        OTHERS,
        // The enrolment kinds the provider export (Autoenrolment.AppServices) writes for each
        // auto-enrolment status.
        Automatic,
        TransitionalAutomatic,
        AutomaticRejoinee,
        JoinerEntitled,
        JoinerNonEntitled,
        OptInRejoinee,
        OptOut
    }
}
