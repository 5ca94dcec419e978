/*
 * Concrete AttachmentTypeEntity validator that adds no rules of its own.
 */
namespace SDK.DomainServices
{
    public class AttachmentTypeValidator : AttachmentTypeValidatorInternal
    {
    }
}
