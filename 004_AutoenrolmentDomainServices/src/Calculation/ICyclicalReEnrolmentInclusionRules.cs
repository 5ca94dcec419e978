namespace Autoenrolment.DomainServices.Calculation
{
    /// <summary>
    /// Each inclusion test for cyclical re-enrolment is a separate yes/no check on one employee, so
    /// callers can combine them or report which test failed.
    /// </summary>
    public interface ICyclicalReEnrolmentInclusionRules
    {
        bool IsEligibleJobHolder(Interfaces.IEmployee employee);

        bool IsUKWorker(Interfaces.IEmployee employee);

        bool IsActive(Interfaces.IEmployee employee);

        bool WithinAgeRange(Interfaces.IEmployee employee);

        bool NotInAQualifyingPensionScheme(Interfaces.IEmployee employee);

        bool IsNotCurrentlyPostponed(Interfaces.IEmployee employee);
        bool HasNoEmployeeExclusions(Interfaces.IEmployee employee);

        bool HasNoCompanyExclusions(Interfaces.IEmployee employee);
    }
}
