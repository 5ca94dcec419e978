/*
 * Declares an empty metadata class with no members or attributes.
 */
using System.ComponentModel.DataAnnotations;


namespace SDK.DomainServices
{
    public class ViewEmployeesCoreEntityMetadata
    {

    }
}
