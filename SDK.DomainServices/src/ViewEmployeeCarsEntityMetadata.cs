/*
 * Declares an empty class with no members, so it supplies no metadata.
 */
using LinqSpecs;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class ViewEmployeeCarsEntityMetadata
    {
    }
}
