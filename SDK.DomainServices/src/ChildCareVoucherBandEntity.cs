/*
 * Describes one childcare voucher band for a company. A band is keyed by the single Reference of
 * its ChildCareVoucherBandIdentifier and owned by a CompanyIdentifier. It carries validity dates,
 * weekly and monthly maximum amounts, an online-update flag, an index and a description. The
 * constructor starts the weekly maximum and band index at zero, while the monthly maximum and both
 * dates stay null. Clone and GetHashCode cover the same seven data properties in the same order,
 * and Validate adds only the identity check to EntityValidator's results.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;


namespace SDK.DomainServices
{
    /// <summary>
    /// MetadataType class.
    /// </summary>
    public class ChildCareVoucherBandEntityMetadata
    {

        public ChildCareVoucherBandEntityMetadata()
        {
        }

    }
    /// <summary>
    /// ChildCareVoucherBandEntity.
    /// </summary>
    [AccessTableSource("sgtbl_ChildcareVoucherBands")]
    [MetadataType(typeof(ChildCareVoucherBandEntityMetadata))]
    public partial class ChildCareVoucherBandEntity : SDK.DomainServices.Interfaces.IDomainEntity
    {
        #region Const ctor
        /// <summary>
        /// Sets explicit starting values only for MaxWeeklyAmount, OnlineUpdate and BandIndex;
        /// every other property keeps its type default.
        /// </summary>
        public ChildCareVoucherBandEntity()
        {
            // The int literal converts implicitly to the nullable double, so a new band reports a
            // weekly maximum of 0 rather than null. MaxMonthlyAmount gets no such default and
            // stays null.
            MaxWeeklyAmount = 0;
            OnlineUpdate = false;
            // A constant 0 fits in Int16, so the literal converts without a cast, and BandIndex
            // starts at 0 rather than null.
            BandIndex = 0;
        }
        #endregion
        /// <summary>
        /// Each band starts with its own identifier whose Reference is zero until it is assigned.
        /// </summary>
        private ChildCareVoucherBandIdentifier uid = new ChildCareVoucherBandIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Identity.
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                // Only a ChildCareVoucherBandIdentifier, or a type derived from it, can be stored;
                // any other identifier type throws InvalidCastException, while null is kept as is.
                uid = (ChildCareVoucherBandIdentifier)value;
            }
        }

        /// <summary>
        /// Parent.
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get { return parent; }
            set
            {
                if (uid == null)
                {
                    uid = new ChildCareVoucherBandIdentifier();
                }
            }
        }

        /// <summary>
        /// HasParent.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// IdentityType.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(ChildCareVoucherBandIdentifier); }
        }

        /// <summary>
        /// ParentIdentityType.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// ValidFrom.
        /// </summary>
        [AccessColumnSource("ValidFrom")]
        public virtual System.Nullable<System.DateTime> ValidFrom { get; set; }
        /// <summary>
        /// TaxYearEnd.
        /// </summary>
        [AccessColumnSource("TaxYearEnd")]
        public virtual System.Nullable<System.DateTime> TaxYearEnd { get; set; }
        /// <summary>
        /// MaxWeeklyAmount.
        /// </summary>
        [AccessColumnSource("MaxWeeklyAmount")]
        public virtual System.Nullable<System.Double> MaxWeeklyAmount { get; set; }
        /// <summary>
        /// MaxMonthlyAmount.
        /// </summary>
        [AccessColumnSource("MaxMonthlyAmount")]
        public virtual System.Nullable<System.Double> MaxMonthlyAmount { get; set; }
        /// <summary>
        /// OnlineUpdate.
        /// </summary>
        [AccessColumnSource("OnlineUpdate")]
        public virtual bool OnlineUpdate { get; set; }
        /// <summary>
        /// BandIndex.
        /// </summary>
        [AccessColumnSource("BandIndex")]
        public virtual System.Nullable<System.Int16> BandIndex { get; set; }
        /// <summary>
        /// BandDescription.
        /// </summary>
        [AccessColumnSource("BandDescription")]
        public virtual System.String BandDescription { get; set; }

        #region Clone
        public virtual object Clone()
        {
            // The constructor's zero defaults are replaced by the source's values here, including
            // null if the source cleared them. The copy keeps its own new identifier and parent
            // instead of the source's.
            var copy = new ChildCareVoucherBandEntity
            {
				          					ValidFrom = this.ValidFrom,
						TaxYearEnd = this.TaxYearEnd,
						MaxWeeklyAmount = this.MaxWeeklyAmount,
						MaxMonthlyAmount = this.MaxMonthlyAmount,
						OnlineUpdate = this.OnlineUpdate,
						BandIndex = this.BandIndex,
						BandDescription = this.BandDescription,

            };
            return copy;
        }
        #endregion

        #region Equality Test
        public override int GetHashCode()
        {
            // Seed for folding in the seven data properties; Reference, the band's key, is not
            // part of this hash.
            int hash = 37;
            Entity.Hash(ref hash, ValidFrom);
            Entity.Hash(ref hash, TaxYearEnd);
            Entity.Hash(ref hash, MaxWeeklyAmount);
            Entity.Hash(ref hash, MaxMonthlyAmount);
            Entity.Hash(ref hash, OnlineUpdate);
            Entity.Hash(ref hash, BandIndex);
            Entity.Hash(ref hash, BandDescription);
            return hash;
        }
        #endregion

        /// <summary>
        /// Validate.
        /// </summary>
        /// <param name="validationContext"></param>
        /// <returns></returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Yields a missing-identity result and continues, so EntityValidator's results follow
            // in the same sequence.
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);

            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
}
