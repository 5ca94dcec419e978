/*
 * Holds one weekly pattern string for an employee, keyed by an EmployeeQDPatternIdentifier made of
 * the employee Reference and a PriorityOrder. Rows for the same employee are therefore told apart
 * by PriorityOrder. Parent is rebuilt from the Reference in the UID on each read and written back
 * on set. Validate lazily yields the UID, PriorityOrder and pattern checks, then the shared
 * validator's results. Clone and GetHashCode use only the pattern string.
 */
namespace SDK.DomainServices
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Interfaces;
    using CrossCutting;

    [AccessTableSource("sgtbl_EmployeeQDPattern")]
    [MetadataType(typeof(EmployeeQDPatternEntityMetadata))]
    public class EmployeeQDPatternEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        private EmployeeQDPatternIdentifier uid = new EmployeeQDPatternIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                this.uid = (EmployeeQDPatternIdentifier)value;
            }
        }

        private EmployeeIdentifier parent = new EmployeeIdentifier();

        public virtual IParentIdentifier Parent
        {
            get
            {
                if (this.uid != null)
                {
                    // Only Reference is synced, because PriorityOrder belongs to this entity's key
                    // alone. When uid is null, the last synced parent is returned.
                    this.parent.Reference = this.uid.Reference;
                }
                return this.parent;
            }
            set
            {
                if (this.uid == null)
                    this.uid = new EmployeeQDPatternIdentifier();

                // A null parent resets Reference to 0 and leaves PriorityOrder alone. A value that
                // is not an EmployeeIdentifier throws InvalidCastException.
                this.uid.Reference = value != null ? ((EmployeeIdentifier)value).Reference : 0;
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual System.Type IdentityType
        {
            get { return typeof(EmployeeQDPatternIdentifier); }
        }

        public virtual System.Type ParentIdentityType
        {
            get { return typeof(EmployeeIdentifier); }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
                yield return new ValidationResult(string.Format("This entity must have a UID."), "UID", this.UID, this.Parent);

            // Runs only when the context accepts the key string given here, and its result is
            // reported under the name PriorityOrder. The null test keeps the cast from throwing
            // once a missing UID has been reported. Example: PriorityOrder 0, the default of a new
            // identifier, yields one result, while 1 passes.
            if (validationContext.ShouldValidate("(UID as EmployeeQDPatternIdentifier).PriorityOrder") && this.UID != null && ((EmployeeQDPatternIdentifier)this.UID).PriorityOrder < 1)
                yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 1), "PriorityOrder", this.UID, this.Parent);

            // The two pattern checks are exclusive. Null yields "cannot be null" and the empty
            // string yields "cannot be empty", while any other string passes both whatever its
            // length.
            if (validationContext.ShouldValidate("SundayToSaturdayPattern") && this.SundayToSaturdayPattern == null)
                yield return new ValidationResult("This field cannot be null.", "SundayToSaturdayPattern", this.UID, this.Parent);

            if (validationContext.ShouldValidate("SundayToSaturdayPattern") && this.SundayToSaturdayPattern != null && this.SundayToSaturdayPattern == string.Empty)
                yield return new ValidationResult("This field cannot be empty.", "SundayToSaturdayPattern", this.UID, this.Parent);

            foreach(var result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }

        public EmployeeQDPatternEntity()
        {
            // A seven-character default lets a new entity pass both pattern checks. Its key still
            // has PriorityOrder 0, so it fails the minimum check until a value is set.
            this.SundayToSaturdayPattern = "NQQQQQN";
        }

        public virtual short? AccessLevel { get; set; }

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("SunToSatPattern")]
        public virtual string SundayToSaturdayPattern { get; set; }

        public virtual object Clone()
        {
            var entity = new EmployeeQDPatternEntity();
            // Only the pattern carries over, and the copy gets a fresh UID with PriorityOrder 0.
            entity.SundayToSaturdayPattern = this.SundayToSaturdayPattern;

            return entity;
        }

        public override int GetHashCode()
        {
            var hash = 37;

            // Seeded with 37. Neither Reference nor PriorityOrder affects the result.
            Entity.Hash(ref hash, this.SundayToSaturdayPattern);

            return hash;
        }
    }
}
