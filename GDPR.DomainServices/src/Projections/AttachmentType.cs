using System;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using GDPR.DomainServices.Attribute;

namespace GDPR.DomainServices.Projections
{
    /// <summary>
    /// Search view over attachment types with one searchable field, the replacement description.
    /// </summary>
    public class AttachmentType : BaseProjectedDomainEntity<AttachmentTypeIdentifier>
    {
        /// <summary>
        /// Constructor for AttachmentType.
        /// </summary>
        public AttachmentType(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns the underlying entity type.
        /// </summary>
        public override Type EntityType
        {
            // Ties this projection to the stored attachment type entity it is read from.
            get { return typeof(AttachmentTypeEntity); }
        }

        /// <summary>
        /// Alternate Attachment Description
        /// </summary>
        [IncludeInSearch("Replacement Description", CheckType.Contains)]
        public virtual string AlternateDescription { get; set; }

        /// <summary>
        /// Creates a copy of the domain entity
        /// </summary>
        public override object Clone()
        {
            // Copies the single field; any new property must also be added here to survive
            // cloning.
            return new AttachmentType(State)
            {
                AlternateDescription = AlternateDescription
            };
        }

        /// <summary>
        /// The get hash code.
        /// </summary>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        public override int GetHashCode()
        {
            // Only the description feeds the hash, so two types with the same description hash
            // alike.
            int hash = 37;
            Hash(ref hash, AlternateDescription);

            return hash;
        }
    }
}
