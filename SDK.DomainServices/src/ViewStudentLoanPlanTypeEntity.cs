/*
 * Entity holding four column-mapped values behind the IDomainEntity members: SLRType, its
 * description, and nullable effective-from and end dates. Its identity is a
 * ViewStudentLoanPlanTypeIdentifier, which has no key fields. Its parent is typed as a
 * CompanyIdentifier. Validate reports a missing UID and then defers to EntityValidator. Clone and
 * GetHashCode work over the four column values only.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    #region Metadata
    /// <summary>
    /// Empty, so the MetadataType link on the entity adds no extra annotations to its properties.
    /// </summary>
    public class ViewStudentLoanPlanTypeEntityMetadata
    {
    }
    #endregion

    /// <summary>
    /// Student Loan Plan Types
    /// </summary>
    [AccessTableSource("view_studentloanplantype")]
    [MetadataType(typeof(ViewStudentLoanPlanTypeEntityMetadata))]
    public class ViewStudentLoanPlanTypeEntity : IDomainEntity
    {
        #region Constructors

        /// <summary>
        /// SLRType starts at 0; the description and both nullable dates stay null until set.
        /// </summary>
        public ViewStudentLoanPlanTypeEntity()
        {
            this.SLRType = 0;
        }

        #endregion

        #region IBaseDomainEntity Members

        /// <summary>
        /// Starts as a fresh identifier, so UID is not null on a new entity. The setter casts, so
        /// assigning any other IIdentifier type throws InvalidCastException, while assigning null
        /// is allowed and leaves UID null.
        /// </summary>
        private ViewStudentLoanPlanTypeIdentifier uid = new ViewStudentLoanPlanTypeIdentifier();
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }

            set
            {
                this.uid = (ViewStudentLoanPlanTypeIdentifier)value;
            }
        }

        /// <summary>
        /// Defaults to a new CompanyIdentifier, matching HasParent and ParentIdentityType below.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
            }

            set
            {
                if (this.uid == null)
                {
                    this.uid = new ViewStudentLoanPlanTypeIdentifier();
                }
            }
        }

        public virtual bool HasParent
        {
            get
            {
                return true;
            }
        }

        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewStudentLoanPlanTypeIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        /// <summary>
        /// Runs lazily as an iterator, so nothing is checked until the caller enumerates. A null
        /// UID, possible only after UID is set to null, yields one error first. The results of
        /// EntityValidator.Validate follow in the order it produces them.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The foreach casts each result to ValidationResult, so any other IValidationResult
            // implementation from the validator throws InvalidCastException.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        #endregion

        #region Transient Members
        /// <summary>
        /// Gets or sets the SLRType.
        /// <para>
        /// SLRType
        /// </para>
        /// </summary>
        [AccessColumnSource("SLRType")]
        public virtual int SLRType { get; set; }
        /// <summary>
        /// Gets or sets the SLRTypeDescription.
        /// <para>
        /// SLRTypeDescription
        /// </para>
        /// </summary>
        [AccessColumnSource("SLRTypeDescription")]
        public virtual string SLRTypeDescription { get; set; }
        /// <summary>
        /// Gets or sets the SLRTypeEffectiveFromDate.
        /// <para>
        /// SLRTypeEffectiveFromDate
        /// </para>
        /// </summary>
        [AccessColumnSource("SLRTypeEffectiveFromDate")]
        public virtual Nullable<DateTime> SLRTypeEffectiveFromDate { get; set; }
        /// <summary>
        /// Gets or sets the SLRTypeEndDate.
        /// <para>
        /// SLRTypeEndDate
        /// </para>
        /// </summary>
        [AccessColumnSource("SLRTypeEndDate")]
        public virtual Nullable<DateTime> SLRTypeEndDate { get; set; }
        #endregion

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>ViewStudentLoanPlanTypeEntity</returns>
        public virtual object Clone()
        {
            // Copies the four column values only; the copy's UID and parent come from its own
            // field initializers.
            return new ViewStudentLoanPlanTypeEntity()
            {
                SLRType = this.SLRType,
                SLRTypeDescription = this.SLRTypeDescription,
                SLRTypeEffectiveFromDate = this.SLRTypeEffectiveFromDate,
                SLRTypeEndDate = this.SLRTypeEndDate,
            };
        }

        /// <summary>
        /// Seeds with 37 and folds in the four column values through Entity.Hash in a fixed order,
        /// so entities with equal column values hash alike whatever their UID.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, SLRType);
            Entity.Hash(ref hash, SLRTypeDescription);
            Entity.Hash(ref hash, SLRTypeEffectiveFromDate);
            Entity.Hash(ref hash, SLRTypeEndDate);

            return hash;
        }
    }
}
