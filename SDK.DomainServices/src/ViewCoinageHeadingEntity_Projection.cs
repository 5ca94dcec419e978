/*
 * Maps rows of view_coinageheading onto an entity with twelve String properties, CashHeading1 to
 * CashHeading12, each bound to its same-named column by AccessColumnSource. The identifier type
 * holds no key values, and the parent is a CompanyIdentifier. Validate flags a missing UID and
 * then yields every result from EntityValidator. Clone copies all twelve headings. GetHashCode
 * folds them in numeric order, so its result depends on every heading and on nothing else in the
 * entity.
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
    [AccessTableSource("view_coinageheading")]
    [MetadataType(typeof(ViewCoinageHeadingEntityMetadata))]
    public partial class ViewCoinageHeadingEntity : IDomainEntity
    {
        #region IDomainEntity Members

        /// <summary>
        /// Initialised so that UID is non-null from construction. The UID setter casts to
        /// ViewCoinageHeadingIdentifier, which throws InvalidCastException for other identifier
        /// classes and accepts null.
        /// </summary>
        private ViewCoinageHeadingIdentifier uid = new ViewCoinageHeadingIdentifier();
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
                this.uid = (ViewCoinageHeadingIdentifier)value;
            }
        }

        /// <summary>
        /// Returned by Parent and created as a CompanyIdentifier, the type reported by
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
                if (uid == null) { uid = new ViewCoinageHeadingIdentifier(); } ;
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
            get { return typeof(ViewCoinageHeadingIdentifier); }
        }

        /// <summary>
        ///  Returns the type of the parent identity object for this entity.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }


        /// <summary>
        /// Validate is an iterator, so the checks run only on enumeration. The UID rule is yielded
        /// first, then the generic validation results for this entity and context.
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
    /// The entity's MetadataType attribute points here. With no members, it adds no annotations.
    /// </summary>
    public class ViewCoinageHeadingEntityMetadata
    {
        public ViewCoinageHeadingEntityMetadata()
        {
        }

    }
    public partial class ViewCoinageHeadingEntity
    {
        /// <summary>
        ///  Default constructor.
        /// </summary>
        public ViewCoinageHeadingEntity()
        {
            // Each heading is set to the four-letter text "Null", not a null reference. A fresh
            // entity therefore reports that text for every heading, and a null check will not
            // catch an unset heading.
            this.CashHeading1 = "Null";
            this.CashHeading2 = "Null";
            this.CashHeading3 = "Null";
            this.CashHeading4 = "Null";
            this.CashHeading5 = "Null";
            this.CashHeading6 = "Null";
            this.CashHeading7 = "Null";
            this.CashHeading8 = "Null";
            this.CashHeading9 = "Null";
            this.CashHeading10 = "Null";
            this.CashHeading11 = "Null";
            this.CashHeading12 = "Null";
            
        }

        [AccessColumnSource("CashHeading1")]
        public virtual String CashHeading1 { get; set; }

        [AccessColumnSource("CashHeading2")]
        public virtual String CashHeading2 { get; set; }

        [AccessColumnSource("CashHeading3")]
        public virtual String CashHeading3 { get; set; }

        [AccessColumnSource("CashHeading4")]
        public virtual String CashHeading4 { get; set; }

        [AccessColumnSource("CashHeading5")]
        public virtual String CashHeading5 { get; set; }

        [AccessColumnSource("CashHeading6")]
        public virtual String CashHeading6 { get; set; }

        [AccessColumnSource("CashHeading7")]
        public virtual String CashHeading7 { get; set; }

        [AccessColumnSource("CashHeading8")]
        public virtual String CashHeading8 { get; set; }

        [AccessColumnSource("CashHeading9")]
        public virtual String CashHeading9 { get; set; }

        [AccessColumnSource("CashHeading10")]
        public virtual String CashHeading10 { get; set; }

        [AccessColumnSource("CashHeading11")]
        public virtual String CashHeading11 { get; set; }

        [AccessColumnSource("CashHeading12")]
        public virtual String CashHeading12 { get; set; }
        public virtual object Clone()
        {
            // Copies the twelve heading references. Strings are immutable, so sharing them between
            // original and copy cannot let one change the other. The copy's UID and Parent are new
            // instances, not this entity's.
            return new ViewCoinageHeadingEntity
            {
                CashHeading1 = this.CashHeading1,
                CashHeading2 = this.CashHeading2,
                CashHeading3 = this.CashHeading3,
                CashHeading4 = this.CashHeading4,
                CashHeading5 = this.CashHeading5,
                CashHeading6 = this.CashHeading6,
                CashHeading7 = this.CashHeading7,
                CashHeading8 = this.CashHeading8,
                CashHeading9 = this.CashHeading9,
                CashHeading10 = this.CashHeading10,
                CashHeading11 = this.CashHeading11,
                CashHeading12 = this.CashHeading12,

            };
        }

        /// <summary>
        /// Seeds result with 37 and folds in CashHeading1 through CashHeading12, in that order, via
        /// Entity.Hash by reference. UID and Parent are not hashed.
        /// </summary>
        public override int GetHashCode()
        {
            int result = 37;

            Entity.Hash(ref result, CashHeading1);
            Entity.Hash(ref result, CashHeading2);
            Entity.Hash(ref result, CashHeading3);
            Entity.Hash(ref result, CashHeading4);
            Entity.Hash(ref result, CashHeading5);
            Entity.Hash(ref result, CashHeading6);
            Entity.Hash(ref result, CashHeading7);
            Entity.Hash(ref result, CashHeading8);
            Entity.Hash(ref result, CashHeading9);
            Entity.Hash(ref result, CashHeading10);
            Entity.Hash(ref result, CashHeading11);
            Entity.Hash(ref result, CashHeading12);

            return result;
        }

    }
}
