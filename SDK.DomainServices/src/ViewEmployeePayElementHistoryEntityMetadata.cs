/*
 * Declares an empty metadata class with no members, so it carries no attributes.
 */
namespace SDK.DomainServices
{
    public class ViewEmployeePayElementHistoryEntityMetadata
    {
    }
}
