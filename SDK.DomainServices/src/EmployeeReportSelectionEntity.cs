/*
 * Entity for a row keyed by an EmployeeReportSelectionIdentifier (Reference and UserID) with a
 * company as its declared parent type, and with no value properties of its own. Its Parent is a
 * stored CompanyIdentifier that is not derived from the UID. Validate adds only the UID check
 * before the shared validator's results. Clone and GetHashCode carry no data.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Interfaces;
    using CrossCutting;
    
    [AccessTableSource("sgtbl_EeRepSeln")]
    [MetadataType(typeof(EmployeeReportSelectionEntityMetadata))]
    public class EmployeeReportSelectionEntity : IDomainEntity
    {
        private EmployeeReportSelectionIdentifier uid = new EmployeeReportSelectionIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // A null value leaves uid null. Any other identifier type throws
                // InvalidCastException.
                this.uid = (EmployeeReportSelectionIdentifier)value;
            }
        }

        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                // Returns the stored instance directly, without first copying anything from uid.
                return this.parent;
            }
            set
            {
                // Recreates an empty identifier when uid is null.
                if (this.uid == null)
                    this.uid = new EmployeeReportSelectionIdentifier();
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual System.Type IdentityType
        {
            get { return typeof(EmployeeReportSelectionIdentifier); }
        }

        public virtual System.Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
                yield return new ValidationResult(string.Format("This entity must have a UID."), "UID", this.UID, this.Parent);

            foreach(var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        public EmployeeReportSelectionEntity()
        {
        }

        public virtual object Clone()
        {
            // Since the entity has no value properties, the copy is a new empty entity with a
            // fresh UID.
            var entity = new EmployeeReportSelectionEntity();

            return entity;
        }

        public override int GetHashCode()
        {
            // Always 37, so every instance of this entity hashes alike.
            var hash = 37;

            return hash;
        }
    }
}
