/*
 * Entity carrying five nullable column-mapped values: end-of-tax-year and valid-from dates, plan
 * type, threshold and rate. Its identity is a ViewStudentLoanRatesIdentifier keyed by Reference,
 * and its parent is typed as a CompanyIdentifier. Validate checks for a UID and then defers to
 * EntityValidator. Clone and GetHashCode cover the five column values but not the identifier.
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
    /// Declares no members, so the MetadataType link contributes no annotations to the entity.
    /// </summary>
    public class ViewStudentLoanRatesEntityMetadata
    {
    }
    #endregion

    /// <summary>
    /// Student Loan Rates
    /// </summary>
    [AccessTableSource("view_studentloanrates")]
    [MetadataType(typeof(ViewStudentLoanRatesEntityMetadata))]
    public class ViewStudentLoanRatesEntity : IDomainEntity
    {
        #region Constructors

        /// <summary>
        /// These three properties are nullable and would otherwise start as null. After
        /// construction they read 0, while EndOfTaxYear and ValidFrom stay null.
        /// </summary>
        public ViewStudentLoanRatesEntity()
        {
            this.SLRPlanType = 0;
            this.SLRThreshold = 0;
            this.SLRRate = 0;
        }

        #endregion

        #region IBaseDomainEntity Members

        /// <summary>
        /// Starts as a fresh identifier whose Reference is 0. The setter casts, so any other
        /// IIdentifier type throws InvalidCastException, while null is accepted and leaves UID
        /// null.
        /// </summary>
        private ViewStudentLoanRatesIdentifier uid = new ViewStudentLoanRatesIdentifier();
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
            }

            set
            {
                this.uid = (ViewStudentLoanRatesIdentifier)value;
            }
        }

        /// <summary>
        /// Defaults to a new CompanyIdentifier, the type ParentIdentityType reports and HasParent
        /// promises.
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
                    this.uid = new ViewStudentLoanRatesIdentifier();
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
                return typeof(ViewStudentLoanRatesIdentifier);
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
        /// Lazy iterator: checks run only when enumerated. A null UID yields its error before any
        /// EntityValidator result, and those results pass through unchanged in order.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The foreach casts each IValidationResult to ValidationResult, so another
            // implementation from the validator throws InvalidCastException here.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        #endregion

        #region Transient Members
        /// <summary>
        /// Gets or sets the EndOfTaxYear.
        /// <para>
        /// EndOfTaxYear
        /// </para>
        /// </summary>
        [AccessColumnSource("EndOfTaxYear")]
        public virtual Nullable<DateTime> EndOfTaxYear { get; set; }
        /// <summary>
        /// Gets or sets the ValidFrom.
        /// <para>
        /// ValidFrom
        /// </para>
        /// </summary>
        [AccessColumnSource("ValidFrom")]
        public virtual Nullable<DateTime> ValidFrom { get; set; }
        /// <summary>
        /// Gets or sets the SLRPlanType.
        /// <para>
        /// SLRPlanType
        /// </para>
        /// </summary>
        [AccessColumnSource("SLRPlanType")]
        public virtual Nullable<int> SLRPlanType { get; set; }
        /// <summary>
        /// Gets or sets the SLRThreshold.
        /// <para>
        /// SLRThreshold
        /// </para>
        /// </summary>
        [AccessColumnSource("SLRThreshold")]
        public virtual Nullable<double> SLRThreshold { get; set; }
        /// <summary>
        /// Gets or sets the SLRRate.
        /// <para>
        /// SLRRate
        /// </para>
        /// </summary>
        [AccessColumnSource("SLRRate")]
        public virtual Nullable<double> SLRRate { get; set; }
        #endregion

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>ViewStudentLoanRatesEntity</returns>
        public virtual object Clone()
        {
            // The clone copies all five column values, but its UID and parent are new defaults
            // from field initializers, so its Reference is 0.
            return new ViewStudentLoanRatesEntity()
            {
                EndOfTaxYear = this.EndOfTaxYear,
                ValidFrom = this.ValidFrom,
                SLRPlanType = this.SLRPlanType,
                SLRThreshold = this.SLRThreshold,
                SLRRate = this.SLRRate,
            };
        }

        /// <summary>
        /// Seed 37 is combined with the five column values in order through Entity.Hash. Reference
        /// is left out, so two rows with identical values but different Reference hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, ValidFrom);
            Entity.Hash(ref hash, SLRPlanType);
            Entity.Hash(ref hash, SLRThreshold);
            Entity.Hash(ref hash, SLRRate);

            return hash;
        }
    }
}
