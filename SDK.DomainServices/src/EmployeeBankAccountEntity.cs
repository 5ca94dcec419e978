namespace SDK.DomainServices
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// Metadata for the EmployeeBankAccountEntity class.
    /// </summary>
    public class EmployeeBankAccountEntityMetadata
    {
    }

    /// <summary>
    /// The metadata class is empty, so the data annotation rules come only from attributes on this
    /// class's own members.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(EmployeeBankAccountEntityMetadata))]
    [AccessTableSource("sgtbl_EmployeeBankAccount")]
    public class EmployeeBankAccountEntity : SDK.DomainServices.Interfaces.IDomainEntity, IDomainEntityAccessLevel
    {
        /// <summary>
        /// Get/Set the UID
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get { 
                return this.uid; 
            }
            set { 
                // A cast that does not fit throws InvalidCastException. A null passes the cast and
                // leaves the entity without a UID.
                this.uid = (EmployeeBankAccountIdentifier)value;
            }
        }

        /// <summary>
        /// Get/Set the Parent UID (if we have one)
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get
            {
                if (this.uid != null) {
                    // The parent reference is copied from the UID on every read, so the UID's
                    // Reference is the single source of the employee link. A value stored straight
                    // into the parent is lost on the next read.
                    this.parent.Reference = this.uid.Reference;
                }
                return this.parent;
            }
            set
            {
                if (this.uid == null) {
                    // Setting a parent after UID was set to null builds a fresh identifier, so the
                    // reference always has somewhere to go.
                    this.uid = new EmployeeBankAccountIdentifier();
                }
                    // A null parent clears the reference to 0. A parent that is not an
                    // EmployeeIdentifier makes the cast give null and throws
                    // NullReferenceException.
                    this.uid.Reference = (value != null) ? (value as EmployeeIdentifier).Reference : 0;

            }
        }

        /// <summary>
        /// Returns whether we have a parent (if we are abstract version and not new)
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the expected Type of any IIdentifier associated with this entity instance
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(EmployeeBankAccountIdentifier);
            }
        }
        
        /// <summary>
        /// Returns the expected Type of any Parent IIdentifier associated with this entity instance
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(EmployeeIdentifier);
            }
        }

        /// <summary>
        /// Provides a central location for implementing entity validation logic.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            // Validate the UID
            if (this.UID == null)
            {
                // Validation is lazy. Nothing is checked until the caller enumerates the results.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // Validate the rest of the object using the contexts for domain data validation, composite validation, and data annotaion validation
            foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }
        }

        // Instance of the UID
        private EmployeeBankAccountIdentifier uid = new EmployeeBankAccountIdentifier();

        // Optional parent
        private EmployeeIdentifier parent = new EmployeeIdentifier();

        /// <summary>
        /// Initializes a new instance of the EmployeeBankAccountEntity class.
        /// </summary>
        public EmployeeBankAccountEntity() : 
                base()
        {
            this.AccountDetails0 = new BankAccountEntity();
            this.AccountDetails1 = new BankAccountEntity();
            // A new record starts with nothing split to the second account, and both accounts
            // exist so nested clone and validation never meet a null.
            this.PortionToSecondAccount = ((double)(0));
        }

        public virtual SDK.DomainServices.BankAccountEntity AccountDetails0 { get; set; }
        public virtual SDK.DomainServices.BankAccountEntity AccountDetails1 { get; set; }
        public virtual Nullable<short> AccessLevel { get; set; }
        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }
        [AccessColumnSource("SecondAcctPercFixFlag")] 
        public virtual AmountOrPercentage PortionToSecondAccountIs { get; set; }
        [AccessColumnSource("SecondAcctPercFix")] 
        public virtual Nullable<double> PortionToSecondAccount { get; set; }

        /// <summary>
        /// Clone the Entity
        /// </summary>
        public virtual object Clone()
        {
            EmployeeBankAccountEntity clone = new EmployeeBankAccountEntity();
			// AccessLevel, PaymentPeriod and the UID are not copied, so a clone has a fresh
			// identifier with Reference 0 until a parent or UID is assigned.
			clone.PortionToSecondAccountIs = this.PortionToSecondAccountIs;
			clone.PortionToSecondAccount = this.PortionToSecondAccount;
            // The clone's fresh account objects are passed as targets, so the copied details are
            // not shared with the source.
            clone.AccountDetails0 = Entity.NestedClone(clone.AccountDetails0, this.AccountDetails0, true);
            clone.AccountDetails1 = Entity.NestedClone(clone.AccountDetails1, this.AccountDetails1, true);
            return clone;
        }

/// <summary>
/// Default hashing method
/// </summary>
        public override int GetHashCode()
        {
            // Only the split settings are hashed, so two records that differ only in account
            // details or UID hash alike.
            int hash = 37;
            Entity.Hash(ref hash, this.PortionToSecondAccountIs);
            Entity.Hash(ref hash, this.PortionToSecondAccount);
            return hash;  
        }

    }
}
