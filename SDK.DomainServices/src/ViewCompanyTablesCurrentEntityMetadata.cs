/*
 * Declares an empty metadata class with no members or annotations.
 */
namespace SDK.DomainServices
{
    public class ViewCompanyTablesCurrentEntityMetadata
    {
    }
}
