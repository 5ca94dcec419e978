namespace GDPR.DomainServices.Projections
{
    using System;
    using SDK.DomainServices.Projections;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using GDPR.DomainServices.Attribute;

    /// <summary>
    /// Projected object for the EmployeeAppraisal entity.
    /// </summary>
    public class EmployeeAppraisal : BaseProjectedDomainEntity<EmployeeAppraisalIdentifier>
    {
        /// <summary>
        /// Projected object for the EmployeeAppraisal entity.
        /// </summary>
        /// <param name="state">The state instance for the current operation.</param>
        public EmployeeAppraisal(IState state)
            : base(state)
        {
        }

        /// <summary>
        /// Gets the <see cref="Type"/> of the underlying entity.
        /// </summary>
        /// <value>The type of the entity.</value>
        public override Type EntityType
        {
            // The base class is given the appraisal entity type so it knows which stored record
            // this view reads from.
            get { return typeof(EmployeeAppraisalEntity); }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A cloned object of the current instance.</returns>
        public override object Clone()
        {
            // The copy shares the same State and copies the three stored fields; anything added
            // later must be added here too or a clone will silently lose it.
            return new EmployeeAppraisal(State) { ReviewedBy = this.ReviewedBy, Notes = this.Notes, DateOfAppraisal = this.DateOfAppraisal };
        }

        /// <summary>
        /// Gets the hash code for this instance based upon the entities contained value.
        /// </summary>
        /// <returns>A calculated hash code for the values within this object.</returns>
        public override int GetHashCode()
        {
            // The fields are folded in order through Hash, and they are the same three fields
            // Clone copies, so a clone hashes equal to its source.
            int hashCode = 0x25;

            Hash(ref hashCode, ReviewedBy);
            Hash(ref hashCode, Notes);
            Hash(ref hashCode, DateOfAppraisal);

            return hashCode;
        }

        /// <summary>
        /// Gets the ReviewedBy.
        /// </summary>
        [IncludeInSearch("Reviewed By", CheckType.Contains)]
        public string ReviewedBy { get; set; }
        /// <summary>
        /// Gets the Notes.
        /// </summary>
        [IncludeInSearch("", CheckType.Contains)]
        public string Notes { get; set; }
        /// <summary>
        /// Gets the DateOfAppraisal.
        /// </summary>
        public DateTime? DateOfAppraisal { get; set; }
    }
}
