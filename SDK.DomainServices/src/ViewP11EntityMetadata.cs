/*
 * Declares ViewP11EntityMetadata, an empty class with only a parameterless constructor, so it
 * carries no attributes.
 */
namespace SDK.DomainServices
{ 
    using System.ComponentModel.DataAnnotations;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;
    using LinqSpecs;

    public class ViewP11EntityMetadata
    {
        public ViewP11EntityMetadata()
        {
        }
    }
}
