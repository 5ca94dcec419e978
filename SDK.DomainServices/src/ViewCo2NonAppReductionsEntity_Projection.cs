/*
 * Maps rows of view_co2nonappreductions onto an entity with six properties, each bound to a column
 * by AccessColumnSource: the Int16 values CCFrom and CCTo, three Double percentages, and
 * EndOfTaxYear. The type fixes the identity and the parent: the identifier holds no key values,
 * and the parent is a CompanyIdentifier. Validate reports a missing UID before it streams the
 * shared EntityValidator results. Clone and GetHashCode work only from the six column values and
 * never touch UID or Parent.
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
    [AccessTableSource("view_co2nonappreductions")]
    [MetadataType(typeof(ViewCo2NonAppReductionsEntityMetadata))]
    public partial class ViewCo2NonAppReductionsEntity : IDomainEntity
    {
        #region IDomainEntity Members

        /// <summary>
        /// Initialised here so that UID is not null on a new entity. The UID setter casts its
        /// value, so assigning an identifier of another class throws InvalidCastException, while
        /// null passes the cast.
        /// </summary>
        private ViewCo2NonAppReductionsIdentifier uid = new ViewCo2NonAppReductionsIdentifier();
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
                this.uid = (ViewCo2NonAppReductionsIdentifier)value;
            }
        }

        /// <summary>
        /// Created with the entity and returned by Parent, as a CompanyIdentifier to match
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
                if (uid == null) { uid = new ViewCo2NonAppReductionsIdentifier(); } ;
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
            get { return typeof(ViewCo2NonAppReductionsIdentifier); }
        }

        /// <summary>
        ///  Returns the type of the parent identity object for this entity.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }


        /// <summary>
        /// Validate is an iterator, so no check runs until the result is enumerated. The UID rule
        /// is yielded first, then each result from EntityValidator.Validate for this entity and
        /// context.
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
    /// The entity's MetadataType attribute names this class, and with no members it adds no
    /// annotations.
    /// </summary>
    public class ViewCo2NonAppReductionsEntityMetadata
    {
        public ViewCo2NonAppReductionsEntityMetadata()
        {
        }

    }
    public partial class ViewCo2NonAppReductionsEntity
    {
        /// <summary>
        ///  Default constructor.
        /// </summary>
        public ViewCo2NonAppReductionsEntity()
        {
            // Sets each numeric column to zero explicitly. EndOfTaxYear is not set here, so it
            // stays at DateTime.MinValue.
            this.CCFrom = (System.Int16)0;
            this.CCTo = (System.Int16)0;
            // 0.0F is a float literal widened to Double, which gives exactly 0.
            this.NonApprovedPerc = (Double)0.0F;
            this.Pre1998Perc = (Double)0.0F;
            this.NonApprovedDieselPerc = (Double)0.0F;
            
        }

        [AccessColumnSource("CCFrom")]
        public virtual System.Int16 CCFrom { get; set; }

        [AccessColumnSource("CCTo")]
        public virtual System.Int16 CCTo { get; set; }

        [AccessColumnSource("NonApprovedPerc")]
        public virtual Double NonApprovedPerc { get; set; }

        [AccessColumnSource("Pre1998Perc")]
        public virtual Double Pre1998Perc { get; set; }

        [AccessColumnSource("NonApprovedDieselPerc")]
        public virtual Double NonApprovedDieselPerc { get; set; }

        [AccessColumnSource("EndOfTaxYear")]
        public virtual DateTime EndOfTaxYear { get; set; }
        /// <summary>
        /// The copy gets all six column values. Its UID and Parent are the new instances from the
        /// field initialisers, not this entity's.
        /// </summary>
        public virtual object Clone()
        {
            return new ViewCo2NonAppReductionsEntity
            {
                CCFrom = this.CCFrom,
                CCTo = this.CCTo,
                NonApprovedPerc = this.NonApprovedPerc,
                Pre1998Perc = this.Pre1998Perc,
                NonApprovedDieselPerc = this.NonApprovedDieselPerc,
                EndOfTaxYear = this.EndOfTaxYear,

            };
        }

        /// <summary>
        /// Starts from 37 and folds each column into result through Entity.Hash by reference, in
        /// declaration order. UID and Parent take no part.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 37;

            Entity.Hash(ref result, CCFrom);
            Entity.Hash(ref result, CCTo);
            Entity.Hash(ref result, NonApprovedPerc);
            Entity.Hash(ref result, Pre1998Perc);
            Entity.Hash(ref result, NonApprovedDieselPerc);
            Entity.Hash(ref result, EndOfTaxYear);

            return result;
        }

    }
}
