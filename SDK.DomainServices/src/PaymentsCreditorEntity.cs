/*
 * Maps a payments creditor, with its status, reference, names, tags and postal address fields,
 * each bound to a column through AccessColumnSource; the table attribute names two sources in one
 * string. Its key is a PaymentsCreditorIdentifier, and that key's UUID is the value a bank
 * account's Parent carries, which ties the creditor to its accounts. The company parent is a fixed
 * CompanyIdentifier that Parent never fills and assignment never stores. Validate reports a
 * missing UID or UUID ahead of EntityValidator's results, and Clone and GetHashCode use only data
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class PaymentsCreditorEntityMetadata
    {
    }
    [AccessTableSource("Payments_Creditor Payments_PostalAddress")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(PaymentsCreditorEntityMetadata))]
    public class PaymentsCreditorEntity : IDomainEntity
    {
        /// <summary>
        /// Sets IsMessageSuppressed to false explicitly; every other field keeps its type default,
        /// so strings start null and enums at their zero value.
        /// </summary>
        public PaymentsCreditorEntity()
        {
            IsMessageSuppressed = false;
        }

        [AccessColumnSource("Status")]
        public virtual CreditorStatus CreditorStatus { get; set; }

        [AccessColumnSource("CRN")]
        public virtual string CRN { get; set; }

        [AccessColumnSource("CreditorNote")]
        public virtual string Note { get; set; }

        [AccessColumnSource("CreditorType")]
        public virtual CreditorType CreditorType { get; set; }

        [AccessColumnSource("DatasetID")]
        public virtual string DatasetID { get; set; }

        [AccessColumnSource("FirstName")]
        public virtual string FirstName { get; set; }

        [AccessColumnSource("LastName")]
        public virtual string LastName { get; set; }

        [AccessColumnSource("IsMessageSuppressed")]
        public virtual bool IsMessageSuppressed { get; set; }

        /// <summary>
        /// Held as a single string column; nothing in this class parses it or relates it to
        /// PaymentsCreditorTagEntity rows.
        /// </summary>
        [AccessColumnSource("Tags")]
        public virtual string Tags { get; set; }

        [AccessColumnSource("Address1")]
        public virtual string Address1 { get; set; }

        [AccessColumnSource("Address2")]
        public virtual string Address2 { get; set; }

        [AccessColumnSource("Address3")]
        public virtual string Address3 { get; set; }

        [AccessColumnSource("Address4")]
        public virtual string Address4 { get; set; }

        [AccessColumnSource("BuildingName")]
        public virtual string BuildingName { get; set; }

        [AccessColumnSource("BuildingNumber")]
        public virtual string BuildingNumber { get; set; }

        [AccessColumnSource("City")]
        public virtual string City { get; set; }

        [AccessColumnSource("Country")]
        public virtual string Country { get; set; }

        [AccessColumnSource("FlatNumber")]
        public virtual string FlatNumber { get; set; }

        [AccessColumnSource("PostalCode")]
        public virtual string PostalCode { get; set; }

        /// <summary>
        /// Key object; starts non-null, and the setter's explicit cast throws for any identifier of
        /// another type.
        /// </summary>
        private PaymentsCreditorIdentifier uid = new PaymentsCreditorIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = (PaymentsCreditorIdentifier)value;
            }
        }
        /// <summary>
        /// Returned by Parent unchanged; nothing in this class writes to it.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        public virtual IParentIdentifier Parent
        {
            get
            {
                return parent;
            }
            set
            {
                // Assignment discards the given company key; it only recreates uid if uid was set
                // to null.
                if (uid == null)
                {
                    uid = new PaymentsCreditorIdentifier();
                }

            }
        }
        public virtual bool HasParent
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
                return typeof(PaymentsCreditorIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The quoted member path is the name used both for ShouldValidate and in the result.
            // The UID null test keeps the UUID read from throwing when UID is null.
            if (validationContext.ShouldValidate("(UID as PaymentsCreditorIdentifier).UUID") && this.UID != null && (this.UID as PaymentsCreditorIdentifier).UUID == null)
            {
                yield return new ValidationResult("This field cannot be null.", "(UID as PaymentsCreditorIdentifier).UUID", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        /// <summary>
        /// Copies all nineteen data fields but not uid. The copy therefore has a fresh key with a
        /// null UUID, and Validate reports that UUID whenever its check is enabled, until a key is
        /// assigned.
        /// </summary>
        public virtual object Clone()
        {
            return new PaymentsCreditorEntity
            {
                CreditorStatus = this.CreditorStatus,
                CRN = this.CRN,
                Note = this.Note,
                CreditorType = this.CreditorType,
                DatasetID = this.DatasetID,
                FirstName = this.FirstName,
                LastName = this.LastName,
                IsMessageSuppressed = this.IsMessageSuppressed,
                Tags = this.Tags,
                Address1 = this.Address1,
                Address2 = this.Address2,
                Address3 = this.Address3,
                Address4 = this.Address4,
                BuildingName = this.BuildingName,
                BuildingNumber = this.BuildingNumber,
                City = this.City,
                Country = this.Country,
                FlatNumber = this.FlatNumber,
                PostalCode = this.PostalCode,
            };
        }

        public override int GetHashCode()
        {
            // Excludes UID from the hash.
            int hash = 37;

            // Folds the nineteen data fields from 37 in declaration order, so a change to any of
            // them, address lines included, changes the hash.
            Entity.Hash(ref hash, CreditorStatus);
            Entity.Hash(ref hash, CRN);
            Entity.Hash(ref hash, Note);
            Entity.Hash(ref hash, CreditorType);
            Entity.Hash(ref hash, DatasetID);
            Entity.Hash(ref hash, FirstName);
            Entity.Hash(ref hash, LastName);
            Entity.Hash(ref hash, IsMessageSuppressed);
            Entity.Hash(ref hash, Tags);
            Entity.Hash(ref hash, Address1);
            Entity.Hash(ref hash, Address2);
            Entity.Hash(ref hash, Address3);
            Entity.Hash(ref hash, Address4);
            Entity.Hash(ref hash, BuildingName);
            Entity.Hash(ref hash, BuildingNumber);
            Entity.Hash(ref hash, City);
            Entity.Hash(ref hash, Country);
            Entity.Hash(ref hash, FlatNumber);
            Entity.Hash(ref hash, PostalCode);

            return hash;
        }
    }
}
