/*
 * Adds a reference-number check to a context-free validator.
 */
namespace SDK.DataProvision.Interfaces
{
    public interface IPensionReferenceFieldsValidator :IContextFreeValidator
    {
        void ValidateReferenceNumber(string reference);
    }
}
