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
        OTHERS
    }
}
