/*
 * Declares one yes-or-no inclusion rule per method for cyclical re-enrolment, with each method
 * taking a single employee and returning whether that employee meets that rule.
 */
namespace Autoenrolment.DomainServices.Calculation
{
    public interface ICyclicalReEnrolmentInclusionRules
    {
        bool IsEligibleJobHolder(IEmployee employee);

        bool IsUKWorker(IEmployee employee);

        bool IsActive(IEmployee employee);

        bool WithinAgeRange(IEmployee employee);

        bool NotInAQualifyingPensionScheme(IEmployee employee);

        bool IsNotCurrentlyPostponed(IEmployee employee);
        bool HasNoEmployeeExclusions(IEmployee employee);

        bool HasNoCompanyExclusions(IEmployee employee);
    }
}
