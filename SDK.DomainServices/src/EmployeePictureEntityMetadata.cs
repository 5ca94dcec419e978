/*
 * Empty class named by the picture entity's MetadataType attribute, declaring no members.
 */
namespace SDK.DomainServices
{
    public class EmployeePictureEntityMetadata
    {
    }
}
