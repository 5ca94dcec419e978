/*
 * Maps a row of the PDX_PensionSchemes table to an entity keyed by PDXPensionSchemeIdentifier and
 * owned by a CompanyIdentifier parent. The entity holds two column properties. Validate first
 * checks that an identifier is present, then passes on whatever EntityValidator yields from the
 * property attributes. Clone and GetHashCode work on the column values only. The identifier class
 * wraps the ID column, exposes it again as AutoNumber, and bases both equality and hashing on ID
 * alone, so ProjectionType and ConcurrencyToken never affect whether two identifiers match.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Empty metadata companion named by the MetadataType attribute below; it declares no members,
    /// so it contributes no annotations of its own.
    /// </summary>
    public class PDXPensionSchemeEntityMetadata
    {
        #region Constructor

        public PDXPensionSchemeEntityMetadata()
        {
        }

        #endregion
    }

    [AccessTableSource("PDX_PensionSchemes")]
    [MetadataType(typeof(PDXPensionSchemeEntityMetadata))]
    public class PDXPensionSchemeEntity : IDomainEntity
    {
        #region Fields

        /// <summary>
        /// Starts as a fresh identifier with ID 0, so UID is non-null on a new entity until a
        /// caller assigns null to it.
        /// </summary>
        private PDXPensionSchemeIdentifier uid = new PDXPensionSchemeIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        #endregion

        #region Identity Properties

        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The cast throws InvalidCastException for any other IIdentifier type; null passes the
            // cast and later trips the UID check in Validate.
            set { this.uid = (PDXPensionSchemeIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            set { if (this.uid == null) { this.uid = new PDXPensionSchemeIdentifier(); } }
        }

        public virtual Boolean HasParent
        {
            get { return true; }
        }

        public virtual Type IdentityType
        {
            get { return typeof(PDXPensionSchemeIdentifier); }
        }

        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        #endregion

        #region DomainEntity Methods

        /// <summary>
        /// Runs lazily as an iterator, so nothing is checked until the caller enumerates, and the
        /// missing-UID result always comes before any attribute-based result.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            #region Entity Specific Validation

            if (this.UID is null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            #endregion

            #region Validate against Entity Attributes

            foreach (var result in EntityValidator.Validate<PDXPensionSchemeEntity>(this, validationContext))
            {
                yield return result;
            }

            #endregion

            yield break;
        }

        #endregion

        public PDXPensionSchemeEntity()
        {
            // A new entity starts with PensionReference 0 rather than null, while PensionUID stays
            // null.
            this.PensionReference = 0;
        }

        #region Entity Properties

        [AccessColumnSource("PensionReference")]
        public virtual Int32? PensionReference
        {
            get;
            set;
        }

        [AccessColumnSource("PensionUID")]
        public virtual String PensionUID
        {
            get;
            set;
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies only the two column properties; the clone keeps the default identifier and parent
        /// from its own field initializers rather than this entity's.
        /// </summary>
        public virtual Object Clone()
        {
            var PDXPensionSchemeDateRecord = new PDXPensionSchemeEntity()
            {
                PensionReference = this.PensionReference,
                PensionUID = this.PensionUID,
            };

            return PDXPensionSchemeDateRecord;
        }

        #endregion

        #region Hashing

        public override int GetHashCode()
        {
            // Seeds with 37 and folds in each column value through Entity.Hash; UID is not
            // included, so two entities with the same column values hash alike whatever their
            // identifiers.
            int hash = 37;

            Entity.Hash(ref hash, this.PensionReference);
            Entity.Hash(ref hash, this.PensionUID);
            return hash;
        }

        #endregion
    }

    public class PDXPensionSchemeIdentifier : IParentIdentifier
    {
        #region Identifier Properties

        public String ProjectionType { get; set; }
        public Int32 ConcurrencyToken { get; set; }

        #endregion

        #region Identifier Specific Properties

        [AccessColumnSource("ID")]
        public Int32 ID { get; set; }

        #endregion

        #region Identifier Methods

        /// <summary>
        /// Alias for ID, so writing AutoNumber writes the ID column property directly.
        /// </summary>
        public Int32 AutoNumber
        {
            get { return this.ID; }
            set { this.ID = value; }
        }

        #endregion

        #region Clone

        /// <summary>
        /// Copies only ID; the clone's ProjectionType is null and its ConcurrencyToken is 0.
        /// </summary>
        public virtual Object Clone()
        {
            var id = new PDXPensionSchemeIdentifier()
            {
                ID = this.ID
            };

            return id;
        }

        #endregion

        #region Hashing

        /// <summary>
        /// Uses ID alone, the same field Equals compares, so identifiers that are equal always hash
        /// alike.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, this.ID);

            return hash;
        }

        private Int32 Hash(Object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        #endregion

        #region Equals

        /// <summary>
        /// Matches any PDXPensionSchemeIdentifier, or subclass, with the same ID; for example ID 5
        /// with ConcurrencyToken 1 equals ID 5 with ConcurrencyToken 2.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            //Perform nullity check
            if (obj == null)
            {
                return false;
            }

            //Perform type check and set to variable
            var other = obj as PDXPensionSchemeIdentifier;

            //If we failed to set it then we don't share a type
            if (other == null)
            {
                return false;
            }

            //Check all identified fields match                    
            if (this.ID != other.ID)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
