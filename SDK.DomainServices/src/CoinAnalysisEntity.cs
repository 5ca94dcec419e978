/*
 * Describes a per-company coin analysis row keyed by a CoinAnalysisIdentifier and owned by a
 * CompanyIdentifier. Each row pairs a CoinValue with a show flag and a minimum quantity. The
 * minimum quantity is declared with a lower bound of zero and also checked directly in Validate.
 * Clone and GetHashCode use the three data properties, and Validate yields its own checks before
 * EntityValidator's.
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
    public class CoinAnalysisEntityMetadata
    {

        public CoinAnalysisEntityMetadata()
        {
        }

    }
    /// <summary>
    /// CoinAnalysisEntity.
    /// </summary>
    [AccessTableSource("sgtbl_CoinAnalysis")]
    [MetadataType(typeof(CoinAnalysisEntityMetadata))]
    public partial class CoinAnalysisEntity : SDK.DomainServices.Interfaces.IDomainEntity
    {
        #region Const ctor
        /// <summary>
        /// ShowCoinFlag starts false and MinQuantity starts at 0, not null; CoinValue keeps its
        /// enum default.
        /// </summary>
        public CoinAnalysisEntity()
        {
            ShowCoinFlag = false;
            MinQuantity = 0;
        }
        #endregion
        /// <summary>
        /// Fresh identifier per instance; its CoinReference starts at zero and is the value its
        /// AutoNumber exposes.
        /// </summary>
        private CoinAnalysisIdentifier uid = new CoinAnalysisIdentifier();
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
                // Only a CoinAnalysisIdentifier, or a type derived from it, can be stored; another
                // IIdentifier type throws InvalidCastException.
                uid = (CoinAnalysisIdentifier)value;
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
                    uid = new CoinAnalysisIdentifier();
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
            get { return typeof(CoinAnalysisIdentifier); }
        }

        /// <summary>
        /// ParentIdentityType.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// CoinValue.
        /// </summary>
        [AccessColumnSource("CoinValue")]
        public virtual SDK.DomainServices.Interfaces.CoinValue CoinValue { get; set; }
        /// <summary>
        /// ShowCoinFlag.
        /// </summary>
        [AccessColumnSource("ShowCoinFlag")]
        public virtual bool ShowCoinFlag { get; set; }
        /// <summary>
        /// MinQuantity.
        /// </summary>
        [Range(typeof(short),"0","", ErrorMessage="")]
        [AccessColumnSource("MinReq")]
        public virtual System.Nullable<System.Int16> MinQuantity { get; set; }

        #region Clone
        public virtual object Clone()
        {
            // The copy takes CoinValue, ShowCoinFlag and MinQuantity but keeps its own new
            // identifier, so its CoinReference is zero.
            var copy = new CoinAnalysisEntity
            {
				          						CoinValue = this.CoinValue,
						ShowCoinFlag = this.ShowCoinFlag,
						MinQuantity = this.MinQuantity,

            };
            return copy;
        }
        #endregion

        #region Equality Test
        public override int GetHashCode()
        {
            int hash = 37;
            Entity.Hash(ref hash, CoinValue);
            Entity.Hash(ref hash, ShowCoinFlag);
            Entity.Hash(ref hash, MinQuantity);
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
            if (this.UID == null)
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            // The minimum check runs only when the context asks for the MinQuantity field by name,
            // so a context that leaves that name out skips it entirely.
            if (validationContext.ShouldValidate("MinQuantity"))
            {
                // Null means no minimum is set and is not an error.
                if (this.MinQuantity != null)
                {
                    // The boxed short is widened to int before comparing. For example, MinQuantity
                    // = -1 gives -1 < 0 and yields "This field has a minimum value of 0." against
                    // MinQuantity, while 0 or any positive value yields nothing.
                    if (Convert.ToInt32(this.MinQuantity) < 0)
                        yield return
                            new ValidationResult(string.Format("This field has a minimum value of {0}.", 0),
                                                 "MinQuantity", this.UID, this.Parent);
                }
            }

            // Shared validation runs after the entity's own checks, so its results come last in
            // the sequence.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
                yield return result;
        }
    }
}
