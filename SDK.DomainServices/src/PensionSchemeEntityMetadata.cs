/*
 * Declares an empty class; it holds no members or attributes.
 */
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class PensionSchemeEntityMetadata
    {
    }
}
