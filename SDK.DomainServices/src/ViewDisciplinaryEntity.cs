namespace SDK.DomainServices
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    #endregion

    /// <summary>
    /// Defines the metadata for the <see cref="ViewDisciplinaryEntity"/> class.
    /// </summary>
    public class ViewDisciplinaryEntityMetadata
    {
    }

    /// <summary>
    /// This class represents the aggregate root for the disciplinary entity.
    /// </summary>
    [AccessTableSource("view_disciplinary")]
    [MetadataType(typeof(ViewDisciplinaryEntityMetadata))]
    public class ViewDisciplinaryEntity : IDomainEntity
    {
        #region Private Fields
        /// <summary>
        /// The field starts with a fresh identifier, so UID is non-null until null is assigned.
        /// </summary>
        private ViewDisciplinaryIdentifier uid = new ViewDisciplinaryIdentifier();

        /// <summary>
        /// Parent reads this field, which is initialised to a new CompanyIdentifier.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the <see cref="ViewDisciplinaryEntity"/> class.
        /// </summary>
        public ViewDisciplinaryEntity()
            : base()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the value for the Domain Identity.
        /// </summary>
        /// <value>
        /// A <see cref="IIdentifier"/> instance.
        /// </value>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }
            set
            {
                // Assigning another identifier type throws InvalidCastException. A null is stored.
                this.uid = (ViewDisciplinaryIdentifier)value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a parent identifier.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Always true. The parent type is CompanyIdentifier.
                return true;
            }
        }

        /// <summary>
        /// Gets the value for the Identity Type.
        /// </summary>
        /// <value>
        /// A <see cref="Type"/> instance.
        /// </value>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewDisciplinaryIdentifier);
            }
        }

        /// <summary>
        /// Gets the value for the Parent Identity Type.
        /// </summary>
        /// <value>
        /// A <see cref="Type"/> instance.
        /// </value>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Gets or sets the value for the parent identifier.
        /// </summary>
        /// <value>
        /// A <see cref="IParentIdentifier"/> instance.
        /// </value>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }
            set
            {
                // The assigned value is not read. The setter only gives uid a fresh identifier
                // when uid is null.
                if (this.uid == null)
                {
                    this.uid = new ViewDisciplinaryIdentifier();
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value for the EffectiveFrom property.
        /// </summary>
        [AccessColumnSource("EffectiveFrom")]
        public virtual DateTime? EffectiveFrom { get; set; }

        /// <summary>
        /// Gets or sets the value for the EndDate property.
        /// </summary>
        [AccessColumnSource("EndDate")]
        public virtual DateTime? EndDate { get; set; }

        /// <summary>
        /// Gets or sets the value for the Reason property.
        /// </summary>
        [AccessColumnSource("Reason")]
        public virtual string Reason { get; set; }

        /// <summary>
        /// Gets or sets the value for the ActionTaken property.
        /// </summary>
        [AccessColumnSource("ActionTaken")]
        public virtual string ActionTaken { get; set; }

        /// <summary>
        /// Gets or sets the value for the FollowUpAction property.
        /// </summary>
        [AccessColumnSource("FollowUpAction")]
        public virtual string FollowUpAction { get; set; }

        /// <summary>
        /// Gets or sets the value for the Notes property.
        /// </summary>
        [AccessColumnSource("Notes")]
        public virtual string Notes { get; set; }
        #endregion

        #region Public Methods

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">An <see cref="IEntityValidationContext"/> instance.</param>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // A null UID adds a "UID" result, and the attribute checks still follow.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Results are produced lazily and recomputed on each enumeration.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext)) 
            {
                yield return result;
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="ViewDisciplinaryEntity"/>.
        /// </returns>
        public virtual object Clone()
        {
            // The dates and strings are copied. UID and Parent on the clone are new objects from
            // the field initialisers.
            return new ViewDisciplinaryEntity
            {
                EffectiveFrom = this.EffectiveFrom,
                EndDate = this.EndDate,
                Reason = this.Reason,
                ActionTaken = this.ActionTaken,
                FollowUpAction = this.FollowUpAction,
                Notes = this.Notes,
            };
        }

        #endregion

        #region IEquatable<Entity> Members

        public override int GetHashCode()
        {
            // The hash is seeded with 37 and folds the six columns in declaration order. A null
            // date or string still takes part in the fold, and UID is left out.
            int hashCode = 37;

            Entity.Hash(ref hashCode, this.EffectiveFrom);
            Entity.Hash(ref hashCode, this.EndDate);
            Entity.Hash(ref hashCode, this.Reason);
            Entity.Hash(ref hashCode, this.ActionTaken);
            Entity.Hash(ref hashCode, this.FollowUpAction);
            Entity.Hash(ref hashCode, this.Notes);

            return hashCode;
        }

        #endregion
    }
}
