/*
 * Holds one employee's picture and notes as two strings, keyed by an EmployeePictureIdentifier
 * whose Reference is also the parent employee's reference. Parent is rebuilt from the UID on each
 * read and written back into it on set. Validate adds only the UID check before the shared
 * validator's results. Clone and GetHashCode use only Picture and Notes.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Interfaces;
    using CrossCutting;

    [AccessTableSource("sgtbl_EmployeePicture")]
    [MetadataType(typeof(EmployeePictureEntityMetadata))]
    public class EmployeePictureEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        private EmployeePictureIdentifier uid = new EmployeePictureIdentifier();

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
                this.uid = (EmployeePictureIdentifier)value;
            }
        }

        private EmployeeIdentifier parent = new EmployeeIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                if (this.uid != null)
                {
                    // When uid is null, the cached parent is returned as it is and keeps the last
                    // synced reference.
                    this.parent.Reference = this.uid.Reference;
                }
                return this.parent;
            }
            set
            {
                if (this.uid == null)
                    this.uid = new EmployeePictureIdentifier();

                // A null parent resets Reference to 0. A value that is not an EmployeeIdentifier
                // throws InvalidCastException.
                this.uid.Reference = value != null ? ((EmployeeIdentifier)value).Reference : 0;
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual System.Type IdentityType
        {
            get { return typeof(EmployeePictureIdentifier); }
        }

        public virtual System.Type ParentIdentityType
        {
            get { return typeof(EmployeeIdentifier); }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
                yield return new ValidationResult(string.Format("This entity must have a UID."), "UID", this.UID, this.Parent);

            foreach(var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        public EmployeePictureEntity()
        {
        }

        public virtual short? AccessLevel { get; set; }

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

        [AccessColumnSource("Picture")]
        public virtual string Picture { get; set; }

        /// <summary>
        /// Mapped through a column source named Memo, not Notes.
        /// </summary>
        [AccessColumnSource("Memo")]
        public virtual string Notes { get; set; }

        public virtual object Clone()
        {
            // Only Picture and Notes carry over. The copy has a fresh empty UID and no AccessLevel
            // or PaymentPeriod.
            var entity = new EmployeePictureEntity();
            entity.Picture = this.Picture;
            entity.Notes = this.Notes;

            return entity;
        }

        public override int GetHashCode()
        {
            var hash = 37;

            Entity.Hash(ref hash, this.Picture);
            Entity.Hash(ref hash, this.Notes);

            return hash;
        }
    }
}
