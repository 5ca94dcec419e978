/*
 * Declares an empty metadata class with no members or behaviour.
 */
namespace SDK.DomainServices
{
    public class ViewUpdatesEntityMetadata
    {
    }
}
