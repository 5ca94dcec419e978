namespace GDPR.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Projections;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using GDPR.DomainServices.Attribute;

    /// <summary>
    /// Projected object for the EmployeeAttachment entity.
    /// </summary>
    public class EmployeeAttachment : BaseProjectedDomainEntity<EmployeeAttachmentIdentifier>
    {
        /// <summary>
        /// Projected object for the EmployeeAttachment entity.
        /// </summary>
        /// <param name="state">The state instance for the current operation.</param>
        public EmployeeAttachment(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Gets the <see cref="Type"/> of the underlying entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType
        {
            // This type ties the view to the attachment entity that holds the court-order
            // reference.
            get { return typeof(EmployeeAttachmentEntity); }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A cloned object of the current instance.</returns>
        public override object Clone()
        {
            // Only CourtReference is copied, matching the single field hashed below.
            return new EmployeeAttachment(State) { CourtReference = this.CourtReference };
        }

        /// <summary>
        /// Gets the hash code for this instance based upon the entities contained value.
        /// </summary>
        /// <returns>A calculated hash code for the values within this object.</returns>
        public override int GetHashCode()
        {
            int hashCode = 0x25;

            // The court reference is the only value in the hash, so two attachments with the same
            // reference hash alike.
            Hash(ref hashCode, CourtReference);

            return hashCode;
        }

        /// <summary>
        /// Gets the CourtReference.
        /// </summary>
        [IncludeInSearch("Order Reference", CheckType.Contains)]
        public string CourtReference { get; set; }
    }
}
