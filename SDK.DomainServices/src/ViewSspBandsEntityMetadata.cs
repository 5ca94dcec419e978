using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{    
    /// <summary>
    /// To extend the metadata for Properties in this entity, create a new class which has the same properties,
    /// each with the same name as a property in this entity that has additional attributes you'd like to specify
    /// </summary>
    public class ViewSspBandsEntityMetadata
    {
        /// <summary>
        /// Has no properties, so it adds no attributes until matching properties are declared here.
        /// </summary>
        public ViewSspBandsEntityMetadata()
        {
        }
    }
}
