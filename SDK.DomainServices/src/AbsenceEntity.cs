/*
 * Represents one absence row. Its data properties carry column-name attributes, and its key lives
 * in an AbsenceIdentifier held in the uid field. The employee link is not stored separately:
 * Parent reads and writes the Reference on that identifier, so the parent field is only a view
 * rebuilt on each read. Validate combines its own UID and Narrative checks with whatever
 * EntityValidator.Validate yields. Clone and GetHashCode work over the nine data properties and
 * leave the identifier out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    #region Metadata Class for AbsenceEntity
    /// <summary>
    /// Has no members; the MetadataType attribute on AbsenceEntity names it as the class whose
    /// property attributes DataAnnotations reads for the entity.
    /// </summary>
    public class AbsenceEntityMetadata
    {
    }

    #endregion

    /// <summary>
    /// An entity to represent rows in the sgtbl_AbsenceHistory table.
    /// </summary>
    [AccessTableSource("sgtbl_AbsenceHistory")]
    [MetadataType(typeof(AbsenceEntityMetadata))]
    public class AbsenceEntity : IDomainEntity, IDomainEntityAccessLevel
    {
        #region Entity Members Implementation

        /// <summary>
        /// Holds the whole key, including the employee Reference, and starts as a default
        /// identifier so Parent and Validate work on a fresh entity.
        /// </summary>
        private AbsenceIdentifier uid = new AbsenceIdentifier();
        private EmployeeIdentifier parent = new EmployeeIdentifier();

        #region Properties

        /// <summary>
        /// Get or set the UID.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast throws InvalidCastException for any other identifier type, while null
            // passes the cast and is stored, which Validate then reports.
            set { uid = (AbsenceIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get {
                if (uid != null)
                {
                    // Copies the reference on every read so the returned object follows the
                    // identifier; when uid is null the last copied value is returned unchanged.
                    parent.Reference = uid.Reference;
                }
                return parent;
            }
            set
            {
                if (uid == null)
                {
                    uid = new AbsenceIdentifier();
                }
                // Only the Reference is taken from the value: a null parent stores 0, and a value
                // that is not an EmployeeIdentifier throws on the cast.
                uid.Reference = value != null ? ((EmployeeIdentifier)value).Reference : 0;
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof (AbsenceIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof (EmployeeIdentifier); }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Runs lazily as an iterator, so nothing is checked until the caller enumerates; results
        /// come in order: UID, then Narrative, then EntityValidator's.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // ValidationAttribute Validation for Narrative
            if (validationContext.ShouldValidate("Narrative") && Narrative != null && Narrative == string.Empty)
            {
                // Example: Narrative set to an empty string with ShouldValidate("Narrative") true
                // yields this result, while a null Narrative skips it.
                yield return new ValidationResult("This field cannot be empty.", "Narrative", UID, Parent);
            }

            foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }

        }

        #endregion

        #region Cloneable

        /// <summary>
        /// Create a Clone of this AbsenceEntity.
        /// </summary>
        /// <returns>The Entity Clone.</returns>
        public virtual object Clone()
        {
            // Copies the nine data properties only; the clone gets its own default identifier from
            // the field initializer, and PaymentPeriod and AccessLevel keep their defaults.
            return new AbsenceEntity()
            {
                AbsenceEndDate = AbsenceEndDate,
                AbsCategory = AbsCategory,
                AbsenceType = AbsenceType,
                NumberOfDays = NumberOfDays,
                Narrative = Narrative,
                DateSetPermanent = DateSetPermanent,
                AbsenceReason = AbsenceReason,
                Hourly = Hourly,
                NumberOfHours = NumberOfHours
            };
        }

        #endregion

        #region GetHashCode

        public override int GetHashCode()
        {
            // Starts at 37 and folds in the same nine properties Clone copies, so a clone hashes
            // like its source; the key is left out.
            int hash = 37;
            Entity.Hash(ref hash, AbsenceEndDate);
            Entity.Hash(ref hash, AbsCategory);
            Entity.Hash(ref hash, AbsenceType);
            Entity.Hash(ref hash, NumberOfDays);
            Entity.Hash(ref hash, Narrative);
            Entity.Hash(ref hash, DateSetPermanent);
            Entity.Hash(ref hash, AbsenceReason);
            Entity.Hash(ref hash, Hourly);
            Entity.Hash(ref hash, NumberOfHours);
            return hash;
        }
        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// Create a new instance of an AbsenceEntity with default values.
        /// </summary>
        public AbsenceEntity()
        {
            // The two counts start at zero instead of null.
            NumberOfDays = 0;
            NumberOfHours = 0;
        }

        #endregion

        #region IDomainEntityAccessLevel Properties

        /// <summary>
        ///  Access Rights Property 0-99 are available to everyone 100-199 are server only
        /// </summary>
        public virtual short? AccessLevel
        {
            get;
            set;
        }

        #endregion

        #region Pay Table Specific Properties

        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

        [AccessColumnSource("AbsEndDate")]
        public virtual DateTime AbsenceEndDate { get; set; }

        [AccessColumnSource("AbsCategory")]
        public virtual AbsenceCategory AbsCategory { get; set; }

        [AccessColumnSource("AbsenceType")]
        public virtual AbsenceType AbsenceType { get; set; }

        [AccessColumnSource("NoOfDays")]
        public virtual double? NumberOfDays { get; set; }

        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("Narrative")]
        public virtual string Narrative { get; set; }

        [AccessColumnSource("DateSetPermanent")]
        public virtual DateTime? DateSetPermanent { get; set; }

        [AccessColumnSource("DiaryChar")]
        public virtual AbsenceReason AbsenceReason { get; set; }

        [AccessColumnSource("Hourly")]
        public virtual bool Hourly { get; set; }

        [AccessColumnSource("NumberOfHours")]
        public virtual double? NumberOfHours { get; set; }
        #endregion
    }
}
