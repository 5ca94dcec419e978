/*
 * Maps a row of the sgtbl_PayrollTasks table to an entity keyed by PayrollTaskIdentifier under a
 * CompanyIdentifier parent. The entity holds a description, date and reminder columns, a
 * recurrence value and notes. Validate yields a missing-UID result and empty-string results for
 * Description and Notes, then passes on the attribute-driven results from EntityValidator. Clone
 * and GetHashCode cover the seven columns but not the identifier. The identifier compares and
 * hashes by Reference; unlike similar identifiers, its AutoNumber always reports -1 and ignores
 * assignment.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty metadata companion named by the MetadataType attribute below; it declares no members,
    /// so it contributes no annotations of its own.
    /// </summary>
    public class PayrollTaskEntityMetadata
    {
        #region Constructor

        public PayrollTaskEntityMetadata()
        {
        }

        #endregion
    }

    [AccessTableSource("sgtbl_PayrollTasks")]
    [MetadataType(typeof(PayrollTaskEntityMetadata))]
    public class PayrollTaskEntity : IDomainEntity
    {
        #region Fields

        /// <summary>
        /// Starts as a fresh identifier with Reference 0, so UID is non-null until a caller assigns
        /// null to it.
        /// </summary>
        private PayrollTaskIdentifier uid = new PayrollTaskIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Identity Properties

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws InvalidCastException for any other IIdentifier type; null passes the
            // cast and later trips the UID check in Validate.
            set { this.uid = (PayrollTaskIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new PayrollTaskIdentifier(); } }
        }

        public virtual Boolean HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(PayrollTaskIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion

        #region DomainEntity Methods

        /// <summary>
        /// Runs lazily as an iterator, yielding results in the order UID, Description, Notes, then
        /// the attribute-based results.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            #region Entity Specific Validation

            if (this.UID is null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            if (validationContext.ShouldValidate(nameof(this.Description)))
            {
                // Null passes this check; only the exact empty string "" is reported.
                if (this.Description != null && this.Description == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "Description", this.UID, this.Parent);
                }
            }

            if (validationContext.ShouldValidate(nameof(this.Notes)))
            {
                // Same rule as for Description: null passes and only "" is reported.
                if (this.Notes != null && this.Notes == string.Empty)
                {
                    yield return new ValidationResult("This field cannot be empty.", "Notes", this.UID, this.Parent);
                }
            }
            #endregion

            #region Validate against Entity Attributes

            foreach (var result in EntityValidator.Validate<PayrollTaskEntity>(this, validationContext))
            {
                yield return result;
            }

            #endregion

            yield break;
        }

        #endregion

        public PayrollTaskEntity()
        {
            // Recurrence starts at 0 rather than null; every other column keeps its type default,
            // so UseSystemDate is false and the dates and strings are null.
            this.Recurrence = 0;
        }

        #region Entity Properties

        /// <summary>
        /// The hand-written checks in Validate enforce only the non-empty rule, and no length limit
        /// is checked there.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Description")]
        public virtual String Description
        {
            get;
            set;
        }

        [AccessColumnSource("UseSystemDate")]
        public virtual Boolean UseSystemDate
        {
            get;
            set;
        }

        [AccessColumnSource("DueDate")]
        public virtual DateTime? DueDate
        {
            get;
            set;
        }

        [AccessColumnSource("Recurrence")]
        public virtual Int32? Recurrence
        {
            get;
            set;
        }

        [AccessColumnSource("ReminderDateTime")]
        public virtual DateTime? ReminderDateTime
        {
            get;
            set;
        }

        [AccessColumnSource("CompleteDateTime")]
        public virtual DateTime? CompleteDateTime
        {
            get;
            set;
        }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Notes")]
        public virtual String Notes
        {
            get;
            set;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies all seven columns but not UID or the parent, so the clone gets the default
        /// identifier from its own field initializer.
        /// </summary>
        public virtual Object Clone()
        {
            var payrollTask = new PayrollTaskEntity()
            {
                Description = this.Description,
                UseSystemDate = this.UseSystemDate,
                DueDate = this.DueDate,
                Recurrence = this.Recurrence,
                ReminderDateTime = this.ReminderDateTime,
                CompleteDateTime = this.CompleteDateTime,
                Notes = this.Notes,
            };

            return payrollTask;
        }

        #endregion

        #region Hashing

        /// <summary>
        /// Seeds with 37 and folds in every column through Entity.Hash in declaration order; UID is
        /// not included.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, this.Description);
            Entity.Hash(ref hash, this.UseSystemDate);
            Entity.Hash(ref hash, this.DueDate);
            Entity.Hash(ref hash, this.Recurrence);
            Entity.Hash(ref hash, this.ReminderDateTime);
            Entity.Hash(ref hash, this.CompleteDateTime);
            Entity.Hash(ref hash, this.Notes);
            return hash;
        }

        #endregion
    }

    public class PayrollTaskIdentifier : IParentIdentifier
    {
        #region Identifier Properties

        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }

        #endregion

        #region Identifier Specific Properties

        /// <summary>
        /// Reference is the key column, and it is the only value compared by Equals and GetHashCode
        /// below.
        /// </summary>
        [AccessColumnSource("Reference")]
        public Int32 Reference { get; set; }

        #endregion

        #region Identifier Methods

        /// <summary>
        /// Always returns -1 and discards any assigned value, so Reference can only be set through
        /// its own property.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return -1; }
            set {}
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies only Reference; the clone's ProjectionType is null and its ConcurrencyToken is 0.
        /// </summary>
        public virtual Object Clone()
        {
            var id = new PayrollTaskIdentifier()
            {
                Reference = this.Reference
            };

            return id;
        }

        #endregion

        #region Hashing

        /// <summary>
        /// Uses Reference alone, matching Equals, so equal identifiers always hash alike.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, this.Reference);

            return hash;
        }

        private Int32 Hash(Object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        #endregion

        #region Equals

        /// <summary>
        /// Matches any PayrollTaskIdentifier, or subclass, with the same Reference, whatever its
        /// ProjectionType or ConcurrencyToken.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            //Perform nullity check
            if (obj == null)
            {
                return false;
            }

            //Perform type check and set to variable
            var other = obj as PayrollTaskIdentifier;

            //If we failed to set it then we don't share a type
            if (other == null)
            {
                return false;
            }

            //Check all identified fields match                    
            if (this.Reference != other.Reference)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
