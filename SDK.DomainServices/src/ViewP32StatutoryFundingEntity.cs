/*
 * Represents one row of the view_p32_statutoryfunding source as a mutable object whose nullable
 * properties each carry an AccessColumnSource name matching the property. The row is keyed by a
 * ViewP32StatutoryFundingIdentifier, which has no key columns, and always reports a
 * CompanyIdentifier parent. Validate first reports a missing UID and then passes the entity to
 * EntityValidator. Clone and GetHashCode both work from the eleven column values alone and leave
 * the identifier and parent out.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    [AccessTableSource("view_p32_statutoryfunding")]
    [MetadataType(typeof(ViewP32StatutoryFundingEntityMetadata))]
    public class ViewP32StatutoryFundingEntity : IDomainEntity
    {
        #region Fields
        /// <summary>
        /// Created eagerly, so UID is non-null on a fresh instance and only becomes null if null is
        /// assigned through UID.
        /// </summary>
        ViewP32StatutoryFundingIdentifier uid = new ViewP32StatutoryFundingIdentifier();
        CompanyIdentifier parent = new CompanyIdentifier();
        #endregion
        #region Properties

        /// <summary>
        /// The setter casts, so assigning any other IIdentifier implementation throws
        /// InvalidCastException. Assigning null passes the cast and is later reported by Validate.
        /// </summary>
        public virtual IIdentifier UID { get { return uid; } set { uid = (ViewP32StatutoryFundingIdentifier)value; } }
        public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) uid = new ViewP32StatutoryFundingIdentifier(); } }
        public virtual bool HasParent { get { return true; } }
        public virtual Type IdentityType { get { return typeof(ViewP32StatutoryFundingIdentifier); } }
        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
        #endregion

        #region Constructors
        public ViewP32StatutoryFundingEntity()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs every known validation against this instance of the entity.  
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Results are produced lazily, so nothing runs until the caller enumerates. A null UID
            // adds one result but does not stop the EntityValidator results that follow.
            if (UID == null) yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

            foreach (var validation in EntityValidator.Validate(this, validationContext))
                yield return validation;
        }

        #endregion

        #region Properties

        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime? EndOfTaxYear { get; set; }
        [AccessColumnSource("TaxMonth")]
        public virtual Int32? TaxMonth { get; set; }
        [AccessColumnSource("TaxFunding")]
        public virtual double? TaxFunding { get; set; }
        [AccessColumnSource("SSPRecovered")]
        public virtual double? SSPRecovered { get; set; }
        [AccessColumnSource("SxPFundingReceived")]
        public virtual double? SxPFundingReceived { get; set; }
        [AccessColumnSource("TaxFundingReceived")]
        public virtual double? TaxFundingReceived { get; set; }
        [AccessColumnSource("AmountPaid")]
        public virtual double? AmountPaid { get; set; }
        [AccessColumnSource("EmployerNIC")]
        public virtual double? EmployerNIC { get; set; }
        [AccessColumnSource("AmountDue")]
        public virtual double? AmountDue { get; set; }
        [AccessColumnSource("EmploymentAllowance")]
        public virtual double? EmploymentAllowance { get; set; }
        [AccessColumnSource("ApprenticeshipLevy")]
        public virtual double? ApprenticeshipLevy { get; set; }

        #endregion

        #region ICloneable

        public virtual Object Clone()
        {
            // The copy gets its own default identifier and parent from the field initializers
            // rather than this instance's, so only the column values listed below carry over.
            return new ViewP32StatutoryFundingEntity()
            {
                #region clone
                EndOfTaxYear = EndOfTaxYear,
                TaxMonth = TaxMonth,
                TaxFunding = TaxFunding,
                SSPRecovered = SSPRecovered,
                SxPFundingReceived = SxPFundingReceived,
                TaxFundingReceived = TaxFundingReceived,
                AmountPaid = AmountPaid,
                EmployerNIC = EmployerNIC,
                AmountDue = AmountDue,
                EmploymentAllowance = EmploymentAllowance,
                ApprenticeshipLevy = ApprenticeshipLevy
                #endregion
            };
        }

        #endregion

        #region ValueType

        public override Int32 GetHashCode()
        {
            // Starts from 37 and folds each column in with Entity.Hash in this fixed order.
            // Reordering, adding or removing a line changes the hash of every entity. The
            // identifier is not part of the hash.
            Int32 hash = 37;

            #region gethashcode
            Entity.Hash(ref hash, EndOfTaxYear);
            Entity.Hash(ref hash, TaxMonth);
            Entity.Hash(ref hash, TaxFunding);
            Entity.Hash(ref hash, SSPRecovered);
            Entity.Hash(ref hash, SxPFundingReceived);
            Entity.Hash(ref hash, TaxFundingReceived);
            Entity.Hash(ref hash, AmountPaid);
            Entity.Hash(ref hash, EmployerNIC);
            Entity.Hash(ref hash, AmountDue);
            Entity.Hash(ref hash, EmploymentAllowance);
            Entity.Hash(ref hash, ApprenticeshipLevy);
            #endregion

            return hash;
        }

        #endregion

    }

}
