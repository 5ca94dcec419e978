/*
 * Declares an empty public class with no members or attributes.
 */
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class ViewContactAddressEntityMetadata
    {

    }
}
