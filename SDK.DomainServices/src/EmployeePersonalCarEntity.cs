/*
 * Holds one employee's personal car details as four text fields, keyed by an
 * EmployeePersonalCarIdentifier whose Reference also serves as the parent employee's reference.
 * Reading Parent copies that reference from the UID into a cached EmployeeIdentifier, and setting
 * Parent writes it back, so only one key is stored. Validate lazily yields its own UID check and
 * length checks, then whatever EntityValidator.Validate yields. Clone and GetHashCode use only the
 * four text fields.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Interfaces;
    using CrossCutting;

    [AccessTableSource("sgtbl_EmployeePersonalCars")]
    [MetadataType(typeof(EmployeePersonalCarEntityMetadata))]
    public class EmployeePersonalCarEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        private EmployeePersonalCarIdentifier uid = new EmployeePersonalCarIdentifier();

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
                this.uid = (EmployeePersonalCarIdentifier)value;
            }
        }

        private EmployeeIdentifier parent = new EmployeeIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                if (this.uid != null)
                {
                    // Only Reference is synced, because the identifier's Instance has no
                    // counterpart in the parent. When uid is null, the last synced parent is
                    // returned as it is.
                    this.parent.Reference = this.uid.Reference;
                }
                return this.parent;
            }
            set
            {
                if (this.uid == null)
                    this.uid = new EmployeePersonalCarIdentifier();

                // A null parent sets Reference to 0, and a value that is not an EmployeeIdentifier
                // throws InvalidCastException. Instance keeps its current value.
                this.uid.Reference = value != null ? ((EmployeeIdentifier)value).Reference : 0;
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual System.Type IdentityType
        {
            get { return typeof(EmployeePersonalCarIdentifier); }
        }

        public virtual System.Type ParentIdentityType
        {
            get { return typeof(EmployeeIdentifier); }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
                yield return new ValidationResult(string.Format("This entity must have a UID."), "UID", this.UID, this.Parent);

            // Null and empty strings skip the check, and only a value longer than 30 characters
            // yields a result, so 30 characters pass and 31 fail. Make, Model and Colour follow
            // the same rule.
            if (validationContext.ShouldValidate("Registration") && !string.IsNullOrEmpty(this.Registration) && this.Registration.Length > 30)
                yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "Registration", this.UID, this.Parent);

            if (validationContext.ShouldValidate("Make") && !string.IsNullOrEmpty(this.Make) && this.Make.Length > 30)
                yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "Make", this.UID, this.Parent);

            if (validationContext.ShouldValidate("Model") && !string.IsNullOrEmpty(this.Model) && this.Model.Length > 30)
                yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "Model", this.UID, this.Parent);

            if (validationContext.ShouldValidate("Colour") && !string.IsNullOrEmpty(this.Colour) && this.Colour.Length > 30)
                yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "Colour", this.UID, this.Parent);

            // Results from the shared validator follow this class's own checks.
            foreach(var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        public EmployeePersonalCarEntity()
        {
        }

        /// <summary>
        /// Neither AccessLevel nor PaymentPeriod has an AccessColumnSource attribute, and both are
        /// left out of Clone and GetHashCode.
        /// </summary>
        public virtual short? AccessLevel { get; set; }

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

        [StringLength(30, MinimumLength = -1, ErrorMessage = "")]
        [AccessColumnSource("Registration")]
        public virtual string Registration { get; set; }

        [StringLength(30, MinimumLength = -1, ErrorMessage = "")]
        [AccessColumnSource("Make")]
        public virtual string Make { get; set; }

        [StringLength(30, MinimumLength = -1, ErrorMessage = "")]
        [AccessColumnSource("Model")]
        public virtual string Model { get; set; }

        [StringLength(30, MinimumLength = -1, ErrorMessage = "")]
        [AccessColumnSource("Colour")]
        public virtual string Colour { get; set; }

        public virtual object Clone()
        {
            // The copy gets a fresh empty UID and a null AccessLevel and PaymentPeriod. Only the
            // four text fields carry over.
            var entity = new EmployeePersonalCarEntity();
            entity.Registration = this.Registration;
            entity.Make = this.Make;
            entity.Model = this.Model;
            entity.Colour = this.Colour;

            return entity;
        }

        public override int GetHashCode()
        {
            var hash = 37;

            // Seeded with 37 and folded in a fixed order. UID, AccessLevel and PaymentPeriod do
            // not affect the result.
            Entity.Hash(ref hash, this.Registration);
            Entity.Hash(ref hash, this.Make);
            Entity.Hash(ref hash, this.Model);
            Entity.Hash(ref hash, this.Colour);

            return hash;
        }
    }
}
