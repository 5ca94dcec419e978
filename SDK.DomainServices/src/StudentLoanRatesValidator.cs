/*
 * Concrete student loan rates validator with inherited behaviour only.
 */
namespace SDK.DomainServices
{
    public class StudentLoanRatesValidator : StudentLoanRatesValidatorInternal
    {
    }
}
