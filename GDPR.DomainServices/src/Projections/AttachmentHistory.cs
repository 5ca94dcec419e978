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
    /// Search view over attachment history; only the two text fields carry IncludeInSearch, while
    /// the process date and reference are copied and hashed but not searched.
    /// </summary>
    public class AttachmentHistory : BaseProjectedDomainEntity<AttachmentHistoryIdentifier>
    {
        /// <summary>
        /// Constructor for AttachmentHistory.
        /// </summary>
        public AttachmentHistory(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Returns the underlying entity type.
        /// </summary>
        public override Type EntityType
        {
            // Ties this projection to the stored attachment history entity it is read from.
            get { return typeof(AttachmentHistoryEntity); }
        }

        /// <summary>
        /// Attachment description.
        /// </summary>
        [IncludeInSearch("Replacement Description", CheckType.Contains)]
        public string AlternateDescription { get; set; }

        /// <summary>
        /// Court Reference.
        /// </summary>
        [IncludeInSearch("Order Reference", CheckType.Contains)]
        public string CourtReference { get; set; }

        /// <summary>
        /// Process Date.
        /// </summary>
        public DateTime ProcessDate { get; set; }

        /// <summary>
        /// Attachment reference.
        /// </summary>
        public IIdentifier AttachReference { get; set; }

        /// <summary>
        /// Creates a copy of the domain entity
        /// </summary>
        public override object Clone()
        {
            // AttachReference is an interface reference and is assigned as is, so the clone points
            // at the same identifier object.
            return new AttachmentHistory(State)
            {
                AlternateDescription = AlternateDescription, 
                CourtReference = CourtReference,
                AttachReference = AttachReference,
                ProcessDate = ProcessDate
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
            // All four fields feed the hash in a fixed order; changing the order changes every
            // hash value.
            int hash = 37;
            Hash(ref hash, AlternateDescription);
            Hash(ref hash, CourtReference);
            Hash(ref hash, AttachReference);
            Hash(ref hash, ProcessDate);

            return hash;
        }
    }
}
