/*
 * Maps rows of view_co2reductions onto an entity with five properties, each bound to a column by
 * AccessColumnSource: an Int16 Emission, three Double percentages, and EndOfTaxYear. The
 * identifier type holds no key values, and the parent is a CompanyIdentifier. Validate flags a
 * missing UID and then passes on every result from the shared EntityValidator. Clone and
 * GetHashCode are built from the five column values only.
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
    [AccessTableSource("view_co2reductions")]
    [MetadataType(typeof(ViewCo2ReductionsEntityMetadata))]
    public partial class ViewCo2ReductionsEntity : IDomainEntity
    {
        #region IDomainEntity Members

        /// <summary>
        /// Starts non-null, so a new entity already has a UID. The UID setter casts to
        /// ViewCo2ReductionsIdentifier, so any other identifier class throws InvalidCastException,
        /// while null is accepted.
        /// </summary>
        private ViewCo2ReductionsIdentifier uid = new ViewCo2ReductionsIdentifier();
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
                this.uid = (ViewCo2ReductionsIdentifier)value;
            }
        }

        /// <summary>
        /// This instance is what Parent returns, and its type matches ParentIdentityType.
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
                if (uid == null) { uid = new ViewCo2ReductionsIdentifier(); } ;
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
            get { return typeof(ViewCo2ReductionsIdentifier); }
        }

        /// <summary>
        ///  Returns the type of the parent identity object for this entity.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }


        /// <summary>
        /// Validate runs lazily as an iterator. The UID rule is yielded before the results of the
        /// generic validation pass for this entity and context.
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
    /// Named by the entity's MetadataType attribute. It has no members, so it adds no annotations.
    /// </summary>
    public class ViewCo2ReductionsEntityMetadata
    {
        public ViewCo2ReductionsEntityMetadata()
        {
        }

    }
    public partial class ViewCo2ReductionsEntity
    {
        /// <summary>
        ///  Default constructor.
        /// </summary>
        public ViewCo2ReductionsEntity()
        {
            // Zeroes Emission and the three percentages. EndOfTaxYear is left at
            // DateTime.MinValue.
            this.Emission = (System.Int16)0;
            this.ReductionPerc = (Double)0.0F;
            this.DieselAdjPerc = (Double)0.0F;
            this.EuroIVPre2006AdjPerc = (Double)0.0F;
            
        }

        [AccessColumnSource("Emission")]
        public virtual System.Int16 Emission { get; set; }

        [AccessColumnSource("ReductionPerc")]
        public virtual Double ReductionPerc { get; set; }

        [AccessColumnSource("DieselAdjPerc")]
        public virtual Double DieselAdjPerc { get; set; }

        [AccessColumnSource("EuroIVPre2006AdjPerc")]
        public virtual Double EuroIVPre2006AdjPerc { get; set; }

        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }
        /// <summary>
        /// Copies the five column values only. The clone's UID and Parent are new instances from
        /// the field initialisers.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCo2ReductionsEntity
            {
                Emission = this.Emission,
                ReductionPerc = this.ReductionPerc,
                DieselAdjPerc = this.DieselAdjPerc,
                EuroIVPre2006AdjPerc = this.EuroIVPre2006AdjPerc,
                EndOfTaxYear = this.EndOfTaxYear,

            };
        }

        /// <summary>
        /// Seeds result with 37 and folds in each column via Entity.Hash, in declaration order. The
        /// identity and the parent are not included.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 37;

            Entity.Hash(ref result, Emission);
            Entity.Hash(ref result, ReductionPerc);
            Entity.Hash(ref result, DieselAdjPerc);
            Entity.Hash(ref result, EuroIVPre2006AdjPerc);
            Entity.Hash(ref result, EndOfTaxYear);

            return result;
        }

    }
}
