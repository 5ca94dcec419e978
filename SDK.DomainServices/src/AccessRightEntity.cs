/*
 * Represents one access-right row whose key, held in an AccessRightIdentifier, is a user reference
 * plus an access right. Validate reports a null UID and then passes on EntityValidator's results.
 * Clone returns a new entity with a default key, and GetHashCode returns 37 for every instance.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    #region Metadata Class for AccessRightEntity
    public class AccessRightEntityMetadata
    {
    }

    #endregion

    /// <summary>
    /// An entity to represent rows in the sgtbl_AccessRights table.
    /// </summary>
    [AccessTableSource("sgtbl_AccessRights")]
    [MetadataType(typeof(AccessRightEntityMetadata))]
    public class AccessRightEntity : IDomainEntity
    {
        #region Entity Members Implementation

        private AccessRightIdentifier uid = new AccessRightIdentifier();
        /// <summary>
        /// Never assigned after construction here, so Parent always returns this default
        /// CompanyIdentifier.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        #region Properties

        public virtual IIdentifier UID
        {
            get { return uid; }
            // The cast throws for other identifier types; null is accepted and later reported by
            // Validate.
            set { uid = (AccessRightIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return parent; }
            // Only ensures a key object exists when uid is null; the value given is not stored
            // anywhere.
            set
            {
                if (uid == null)
                {
                    uid = new AccessRightIdentifier();
                }
            }
        }

        public virtual bool HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(AccessRightIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Lazy like any iterator: the UID check runs only when the caller starts enumerating.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
            {
                yield return validationResult;
            }

        }

        #endregion

        #region Cloneable

        /// <summary>
        /// Create a Clone of this AccessRightEntity.
        /// </summary>
        /// <returns>The Entity Clone.</returns>
        public virtual object Clone()
        {
            // Nothing is copied, so the clone carries a fresh default key rather than this one.
            return new AccessRightEntity();
        }

        #endregion

        #region GetHashCode

        public override int GetHashCode()
        {
            int hash = 37;
            return hash;
        }
        #endregion

        #endregion
    }
}
