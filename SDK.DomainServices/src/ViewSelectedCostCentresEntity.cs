/*
 * Holds one row of cost-centre data, a reference and a name, keyed by an identifier with no
 * identifying properties and tied to a company identifier as parent. The uid and parent fields are
 * created with the object and exposed through UID and Parent. Validate checks the UID before
 * handing the entity to the shared validator. Clone and GetHashCode work only from the two column
 * values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// Metadata class for <see cref="ViewSelectedCostCentresEntity"/>.
	/// </summary>s
	public class ViewSelectedCostCentresEntityMetadata
	{

	}

	/// <summary>
	/// The attributes tie the class to the view_selectedcostcentres source and to the empty
	/// metadata class above.
	/// </summary>
	[AccessTableSource("view_selectedcostcentres")]
	[MetadataType(typeof(ViewSelectedCostCentresEntityMetadata))]
    public class ViewSelectedCostCentresEntity : IDomainEntity
    {
        #region Construction and Finalisation

        public ViewSelectedCostCentresEntity()
        {
        }

        #endregion //Construction and Finalisation

        #region Columns

        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [StringLength(-1, MinimumLength = 0, ErrorMessage = "")]
        [AccessColumnSource("CCReference")]
        public virtual string CCReference { get; set; }

        /// <summary>
        /// Table column mapping to PropertyName
        /// </summary>
        [StringLength(-1, MinimumLength = 0, ErrorMessage = "")]
        [AccessColumnSource("CCName")]
        public virtual string CCName { get; set; }
        #endregion //Columns

        #region Indentifier and Parent
        /// <summary>
        /// Created with the entity, so UID stays non-null unless a caller assigns null through the
        /// setter.
        /// </summary>
        private ViewSelectedCostCentresIdentifier uid = new ViewSelectedCostCentresIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                // The cast lets null through but throws InvalidCastException for an identifier of
                // any other class.
                uid = (ViewSelectedCostCentresIdentifier)value;
            }
        }

        public virtual IParentIdentifier Parent
        {
            get
            {
                return parent;
            }
            set
            {
                if (uid == null) uid = new ViewSelectedCostCentresIdentifier();
            }
        }
        public virtual Boolean HasParent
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
                return typeof(ViewSelectedCostCentresIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        #endregion //Indentifier and Parent

        #region IValidatableObject Implementation
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // Nothing runs until the caller enumerates, because the method is an iterator. A null
            // UID yields this result first, and the shared validator's results still follow.
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }
        }

        #endregion // IValidatableObject Implementation

        #region IEntity Implementation

        public virtual object Clone()
        {
            // The copy gets its own fresh uid and parent from the field initialisers; only the two
            // column values come from the source.
            return new ViewSelectedCostCentresEntity
            {
                CCReference = this.CCReference,
                CCName = this.CCName,
            };
        }

        public override int GetHashCode()
        {
            // Starts at 37 and folds in CCReference and then CCName through the ref argument, so
            // the identifier and parent take no part in the hash.
            int hash = 37;
            Entity.Hash(ref hash, this.CCReference);
            Entity.Hash(ref hash, this.CCName);

            return hash;
        }
        #endregion // IEntity Implementation
    }
}
