/*
 * Concrete student loan plan type validator; no checks of its own.
 */
namespace SDK.DomainServices
{
    public class StudentLoanPlanTypeValidator : StudentLoanPlanTypeValidatorInternal
    {
    }
}
