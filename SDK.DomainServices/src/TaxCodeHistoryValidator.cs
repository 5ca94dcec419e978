/*
 * Concrete tax code history validator; no checks of its own.
 */
namespace SDK.DomainServices
{
    public class TaxCodeHistoryValidator : TaxCodeHistoryValidatorInternal
    {
    }
}
