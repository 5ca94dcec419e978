/*
 * Declares a class with no members, so it carries no metadata.
 */
namespace SDK.DomainServices
{
    using SDK.DomainServices.Interfaces;
    using System.ComponentModel.DataAnnotations;
    using System.Xml.Serialization;

    public class ViewOnlinepayslipsHistoricalEntityMetadata
    {
    }
}
