using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Dynamic;
using System.Linq.Expressions;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Collections;

namespace SDK.DomainServices
{
    /// <summary>
    /// Defines the meta data for the ContactAddress.
    /// </summary>
    public class ContactAddressEntityMetadata
    {
    }

    /// <summary>
    /// Contact Address entity.
    /// </summary>
    [AccessTableSource("sgtbl_ContactAddress")]
    [MetadataType(typeof(ContactAddressEntityMetadata))]
    public class ContactAddressEntity : IDomainEntity
    {
        /// <summary>
        /// Backing field for the UID.
        /// </summary>
        private ContactAddressIdentifier uid = new ContactAddressIdentifier();

        /// <summary>
        /// Backing field for the Parent.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();

        /// <summary>
        /// Overridden implementation of UID.
        /// </summary>
        public virtual IIdentifier UID
        {
            get { return this.uid; }
            // The setter casts, so an identifier of another type throws InvalidCastException; null
            // is allowed and reported by Validate.
            set { this.uid = (ContactAddressIdentifier)value; }
        }

        /// <summary>
        /// Overridden implementation of Parent.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get { return this.parent; }
            // The assigned value is discarded; Parent always returns the CompanyIdentifier created
            // here, and the setter only recreates a null UID.
            set
            {
                if (this.uid == null)
                {
                    this.uid = new ContactAddressIdentifier();
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether this entity has a parent.
        /// </summary>
        public virtual bool HasParent
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the type of the identifier.
        /// </summary>
        public virtual Type IdentityType
        {
            get { return typeof(ContactAddressIdentifier); }
        }

        /// <summary>
        /// Gets the type of the parent identifier.
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get { return typeof(CompanyIdentifier); }
        }

        /// <summary>
        /// Instantiates an instance of the ContactAddress class.
        /// </summary>
        public ContactAddressEntity()
        {
            // All four nested parts are created before defaults are written into them and so that
            // Clone has non-null targets.
            this.HMRCAddress = new AddressEntity();
            this.HMRCContactDetails = new ContactDetailsEntity();
            this.SageAddress = new AddressEntity();
            this.SageContactDetails = new ContactDetailsEntity();
            
            // Only the Sage address and contact details receive defaults; the HMRC parts start
            // empty.
            this.SageAddress.Line1 = "1 Example Road";
            this.SageAddress.Line2 = "Sampletown";
            this.SageContactDetails.Telephone = "0100 000 0000";
            this.SageAddress.Postcode = "AB1 2CD";
            this.SageContactDetails.Fax = "0100 000 0001";
            this.SageContactDetails.Email = "support@vendor.example";
        }

        /// <summary>
        /// Contact Address HMRC address.
        /// </summary>
        public virtual AddressEntity HMRCAddress { get; set; }

        /// <summary>
        /// Contact Address HMRC contact details.
        /// </summary>
        public virtual ContactDetailsEntity HMRCContactDetails { get; set; }

        /// <summary>
        /// Contact Address Sage address.
        /// </summary>
        public virtual AddressEntity SageAddress { get; set; }

        /// <summary>
        /// Contact Address Sage contact details.
        /// </summary>
        public virtual ContactDetailsEntity SageContactDetails { get; set; }

        /// <summary>
        /// Tax reference.
        /// </summary>
        [AccessColumnSource("TaxRef")]
        public virtual string ReferenceNumber { get; set; }

        /// <summary>
        /// Inland Revenue Contact.
        /// </summary>
        [AccessColumnSource("IRContact")]
        public virtual string Contact { get; set; }

        /// <summary>
        /// Makes a "shallow" clone of this instance (all domain properties are "deep" copied).
        /// </summary>
        /// <returns>The shallow clone.</returns>
        public virtual object Clone()
        {
            // The new instance already carries the constructor's Sage defaults, which NestedClone
            // then overwrites from this instance.
            var instance = new ContactAddressEntity
            {
                ReferenceNumber = this.ReferenceNumber,
                Contact = this.Contact
            };

            // Each nested part is cloned into a separate object, so the clone shares no address or
            // contact details with this instance.
            instance.HMRCAddress = Entity.NestedClone<AddressEntity>(instance.HMRCAddress, this.HMRCAddress, true);
            instance.HMRCContactDetails = Entity.NestedClone<ContactDetailsEntity>(instance.HMRCContactDetails, this.HMRCContactDetails, true);
            instance.SageAddress = Entity.NestedClone<AddressEntity>(instance.SageAddress, this.SageAddress, true);
            instance.SageContactDetails = Entity.NestedClone<ContactDetailsEntity>(instance.SageContactDetails, this.SageContactDetails, true);

            return instance;
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            // The hash covers only ReferenceNumber and Contact; entities differing only in nested
            // addresses or contact details hash alike.
            int hash = 37;
            Entity.Hash(ref hash, this.ReferenceNumber);
            Entity.Hash(ref hash, this.Contact);

            return hash;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <param name="validationContext">The validation context.</param>
        /// <returns>The collection of validation results.</returns>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // No field-specific checks exist for this entity, so beyond the UID check all results
            // come from EntityValidator.
            foreach (ValidationResult error in EntityValidator.Validate(this, validationContext))
            {
                yield return error;
            }
        }

        /// <summary>
        /// The names of properties that validation results and contexts refer to.
        /// </summary>
        public static class PropertyNames
        {
            public const string HMRCAddress = "HMRCAddress";
            public const string HMRCContactDetails = "HMRCContactDetails";
            public const string SageAddress = "SageAddress";
            public const string SageContactDetails = "SageContactDetails";
        }
    }
}
