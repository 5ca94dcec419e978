/*
 * Concrete payroll task validator that adds no checks to its base.
 */
namespace SDK.DomainServices
{
    public class PayrollTaskValidator : PayrollTaskValidatorInternal
    {
    }
}
