namespace Autoenrolment.DataProvision.Interfaces
{
    /// <summary>
    /// Job Holder type - entitled (1), non-eligible (2), eligible (3), 
    /// </summary>
    /// <remarks>
    /// Amazing that this honours
    /// the order of business rules needed to arrive at it... It could be
    /// that this the order how we evaluate it in the code too.
    /// </remarks>
    /// <see cref="http://www.thepensionsregulator.gov.uk/docs/crib_sheet_auto_enrolment.pdf"/>
    public enum JobHolderType
    {
        /// <summary>
        /// Zero value and default. The remaining members follow the summary's numbering: Entitled
        /// 1, NonEligible 2, Eligible 3.
        /// </summary>
        NotApplicable = 0,
        Entitled,
        NonEligible,
        Eligible,
        // The names that the assessment's job holder status (SDK.DomainServices.Interfaces) gives
        // as text for the same types; the provider export (Autoenrolment.AppServices) maps that
        // status to this type by name.
        None = NotApplicable,
        EntitledWorker = Entitled,
        Jobholder = NonEligible,
        EligibleJobHolder = Eligible
    }
}
