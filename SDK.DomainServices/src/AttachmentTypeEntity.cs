/*
 * Describes an attachment type kept under a company: two descriptions, the AttType text ("Amount"
 * on a new entity), a report order, admin fee settings and a protected earnings figure. Its key is
 * an AttachmentTypeIdentifier. Its parent is a CompanyIdentifier held in a field that Parent's
 * setter never changes; setting Parent only guarantees that a uid exists. Validate yields its
 * hand-written checks before EntityValidator's results. Clone copies the data without the
 * identity, and GetHashCode covers only the data properties.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    [AccessTableSource("sgtbl_AttachmentType")]
    [MetadataType(typeof(AttachmentTypeEntityMetadata))]
    public class AttachmentTypeEntity : IDomainEntity
    {
        private AttachmentTypeIdentifier uid = new AttachmentTypeIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // Casting setter: other IIdentifier types throw, and null is allowed and later
            // reported by Validate.
            set { this.uid = (AttachmentTypeIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            // Returns the same object every time; because the setter below ignores its value,
            // reading Parent after setting it does not give back what was set.
            get { return this.parent; }

            // This is okay to do because there's nothing else in AttachmentType that contributes to the Parent.
            set
            {
                if (this.uid == null)
                {
                    this.uid = new AttachmentTypeIdentifier();
                }
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(AttachmentTypeIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Lazy iterator. Each check yields at most one result, and apart from the UID check each
        /// one runs only when ShouldValidate accepts that field name.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate("DefaultDescription"))
            {
                // Null and whitespace pass; only an exact empty string is rejected, and the
                // AttType check below works the same way.
                if (this.DefaultDescription != null && this.DefaultDescription == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "DefaultDescription", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("AlternateDescription"))
            {
                // Null and empty values are skipped. A 36-character value fails with a message
                // naming 35, while exactly 35 characters passes.
                if (!string.IsNullOrEmpty(this.AlternateDescription) && this.AlternateDescription.Length > 35)
                {
                    yield return new ValidationResult(string.Format(@"This field has a maximum length of {0}.", 35), "AlternateDescription", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("AttType"))
            {
                if (this.AttType != null && this.AttType == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "AttType", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate("CustomReportOrder"))
            {
                // Null passes; -1 fails, and 0 or above passes.
                if (this.CustomReportOrder != null && this.CustomReportOrder < 0)
                {
                    yield return new ValidationResult(string.Format(@"This field has a minimum value of {0}.", 0), "CustomReportOrder", this.UID, this.Parent);
                }
            }

            // Now call the auto-generated validation to validate any other business rules that have been specified on the entity.
            foreach (ValidationResult autoValidationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return autoValidationResult;
            }
        }

        /// <summary>
        /// AttType starts as "Amount", and the numbers and flag start at zero or false. The
        /// descriptions start null, which passes the emptiness checks in Validate.
        /// </summary>
        public AttachmentTypeEntity()
        {
            this.AttType = "Amount";
            this.CalcStatus = 0;
            this.CustomReportOrder = 0;
            this.ChargeAdminFee = false;
            this.AdminCost = 0;
            this.ProtectedEarnings = 0;
        }

        [AccessColumnSource("DefaultDescription")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        public virtual string DefaultDescription { get; set; }

        [AccessColumnSource("AltDescription")]
        [StringLength(35, MinimumLength = -1, ErrorMessage = "")]
        public virtual string AlternateDescription { get; set; }

        [AccessColumnSource("AttType")]
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        public virtual string AttType { get; set; }

        [AccessColumnSource("CalcStatus")]
        public virtual short? CalcStatus { get; set; }

        [AccessColumnSource("CustomReportOrder")]
        [Range(typeof(short), "0", "", ErrorMessage = "")]
        public virtual short? CustomReportOrder { get; set; }

        [AccessColumnSource("AdminCharged")]
        public virtual bool ChargeAdminFee { get; set; }

        [AccessColumnSource("AdminCost")]
        public virtual double? AdminCost { get; set; }

        [AccessColumnSource("ProtectedEarnings")]
        public virtual int? ProtectedEarnings { get; set; }

        /// <summary>
        /// Copies every data property but not UID, so the clone carries a fresh
        /// AttachmentTypeIdentifier with a default Type.
        /// </summary>
        public virtual object Clone()
        {
            return new AttachmentTypeEntity()
            {
                DefaultDescription = this.DefaultDescription,
                AlternateDescription = this.AlternateDescription,
                AttType = this.AttType,
                CalcStatus = this.CalcStatus,
                CustomReportOrder = this.CustomReportOrder,
                ChargeAdminFee = this.ChargeAdminFee,
                AdminCost = this.AdminCost,
                ProtectedEarnings = this.ProtectedEarnings,
            };
        }

        /// <summary>
        /// Starts at 37 and folds each data property through Entity.Hash; identity takes no part in
        /// it.
        /// </summary>
        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.DefaultDescription);
            Entity.Hash(ref hash, this.AlternateDescription);
            Entity.Hash(ref hash, this.AttType);
            Entity.Hash(ref hash, this.CalcStatus);
            Entity.Hash(ref hash, this.CustomReportOrder);
            Entity.Hash(ref hash, this.ChargeAdminFee);
            Entity.Hash(ref hash, this.AdminCost);
            Entity.Hash(ref hash, this.ProtectedEarnings);

            return hash;
        }
    }
}
