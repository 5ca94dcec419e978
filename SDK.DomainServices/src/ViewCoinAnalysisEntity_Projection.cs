/*
 * Maps rows of view_coinanalysis onto an entity bound column by column: an Int16 CoinReference, a
 * Double CoinValue, and the nullable ShowCoinFlag and MinReq. The identifier carries no key
 * values, and the parent is a CompanyIdentifier. Validate checks for a UID and then yields the
 * shared EntityValidator results. Clone and GetHashCode use the four column values and not the
 * identity or parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    [AccessTableSource("view_coinanalysis")]
    [MetadataType(typeof(ViewCoinAnalysisEntityMetadata))]
    public partial class ViewCoinAnalysisEntity : IDomainEntity
    {
        #region IDomainEntity Members

        /// <summary>
        /// Created with the entity so that UID starts non-null. The setter's cast throws
        /// InvalidCastException for any other identifier class and lets null through.
        /// </summary>
        private ViewCoinAnalysisIdentifier uid = new ViewCoinAnalysisIdentifier();
        /// <summary>
        ///  The unique identifier of the entity.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                return this.uid;
                }
            set
            {
                this.uid = (ViewCoinAnalysisIdentifier)value;
            }
        }

        /// <summary>
        /// Returned by Parent. It is always created as a CompanyIdentifier, in line with
        /// ParentIdentityType.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        /// <summary>
        ///  The unique identifier of the parent entity, if it exists.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                return this.parent;
                }
            set
            {
                if (uid == null) { uid = new ViewCoinAnalysisIdentifier(); } ;
                }
            }

        /// <summary>
        ///  Indicates whether or not this entity has a parent.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        ///  Returns the type of the identity object for this entity.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(ViewCoinAnalysisIdentifier); }
        }

        /// <summary>
        ///  Returns the type of the parent identity object for this entity.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }


        /// <summary>
        /// Validate is lazy: the UID rule and then each EntityValidator result are produced only as
        /// the caller enumerates.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {

            // Example of adding a custom validation rule.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // Example of an automatic validation pass.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }
        #endregion
    }
    /// <summary>
    /// Referenced by the MetadataType attribute. It is empty, so it supplies no annotations.
    /// </summary>
    public class ViewCoinAnalysisEntityMetadata
    {
        public ViewCoinAnalysisEntityMetadata()
        {
        }

    }
    public partial class ViewCoinAnalysisEntity
    {
        /// <summary>
        ///  Default constructor.
        /// </summary>
        public ViewCoinAnalysisEntity()
        {
            // ShowCoinFlag is not set here and starts as null. MinReq starts as a non-null 0. So
            // on a new entity, the two nullable columns differ.
            this.CoinReference = (System.Int16)0;
            this.CoinValue = (Double)0.0F;
            this.MinReq = (System.Int16?)0;
            
        }

        [AccessColumnSource("CoinReference")]
        public virtual System.Int16 CoinReference { get; set; }

        [AccessColumnSource("CoinValue")]
        public virtual Double CoinValue { get; set; }

        [AccessColumnSource("ShowCoinFlag")]
        public virtual Int32? ShowCoinFlag { get; set; }

        [AccessColumnSource("MinReq")]
        public virtual System.Int16? MinReq { get; set; }
        /// <summary>
        /// Copies the four column values, including null for an unset ShowCoinFlag. UID and Parent
        /// in the copy are new instances.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCoinAnalysisEntity
            {
                CoinReference = this.CoinReference,
                CoinValue = this.CoinValue,
                ShowCoinFlag = this.ShowCoinFlag,
                MinReq = this.MinReq,

            };
        }

        /// <summary>
        /// Starts at 37 and folds CoinReference, CoinValue, ShowCoinFlag and MinReq into result
        /// through Entity.Hash, in that order.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 37;

            Entity.Hash(ref result, CoinReference);
            Entity.Hash(ref result, CoinValue);
            Entity.Hash(ref result, ShowCoinFlag);
            Entity.Hash(ref result, MinReq);

            return result;
        }

    }
}
