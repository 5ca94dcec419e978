using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// The metadata type associated with <see cref="ViewP32StatutoryFundingEntity" />.
    /// </summary>
    /// <remarks>
    /// This template content is designed for use in Entity.Metadata.cs style files where
    /// the necessary related assembly attributes are preceded with <c>#if MetaData</c>.
    /// The usage conditions need to reference the original file so that the
    /// <see cref="MetadataType" /> attribute can point to the correct metadata type.
    /// </remarks>
    public class ViewP32StatutoryFundingEntityMetadata
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ViewP32StatutoryFundingEntityMetadata" /> class.
        /// </summary>

        public ViewP32StatutoryFundingEntityMetadata()
        {
        }
    }
}
