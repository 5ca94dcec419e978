/*
 * Maps a payments batch reference record, holding the reference text and an optional creation
 * date, under a numeric ID key. The parent is a CompanyIdentifier that the entity neither fills
 * nor keeps: Parent returns the same initial instance every time, and assigning it only recreates
 * a null uid. Validate reports a missing UID or a null BatchReference before EntityValidator's
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class PaymentsBatchReferenceEntityMetadata
    {
    }
    [AccessTableSource("Payments_BatchReference")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(PaymentsBatchReferenceEntityMetadata))]
    public class PaymentsBatchReferenceEntity : IDomainEntity
    {
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 0)]
        [AccessColumnSource("BatchReference")]
        public virtual string BatchReference { get; set; }

        /// <summary>
        /// Nullable, so a row without a creation date holds null here, and Clone carries that null
        /// over.
        /// </summary>
        [AccessColumnSource("DateCreated")]
        public virtual Nullable<DateTime> DateCreated { get; set; }

        /// <summary>
        /// Holds the numeric ID key; starts non-null so a new entity passes the UID check.
        /// </summary>
        private PaymentsBatchReferenceIdentifier uid = new PaymentsBatchReferenceIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = (PaymentsBatchReferenceIdentifier)value;
            }
        }
        private CompanyIdentifier parent = new CompanyIdentifier();
        public virtual IParentIdentifier Parent
        {
            get
            {
                return parent;
            }
            set
            {
                // The assigned value is ignored; this branch only makes sure uid exists after a
                // Parent assignment.
                if (uid == null)
                {
                    uid = new PaymentsBatchReferenceIdentifier();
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
                return typeof(PaymentsBatchReferenceIdentifier);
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

            // Rejects only null; an empty string passes this check.
            if (validationContext.ShouldValidate("BatchReference") && BatchReference == null)
            {
                yield return new ValidationResult("This field cannot be null.", "BatchReference", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        /// <summary>
        /// Copies the two data fields only; the copy receives a fresh identifier whose ID is 0.
        /// </summary>
        public virtual object Clone()
        {
            return new PaymentsBatchReferenceEntity
            {
                BatchReference = this.BatchReference,
                DateCreated = this.DateCreated,
            };
        }

        public override int GetHashCode()
        {
            // Excludes UID from the hash.
            int hash = 37;

            // Hashes the two data fields from 37, so entities with equal reference and date hash
            // alike whatever their ID.
            Entity.Hash(ref hash, BatchReference);
            Entity.Hash(ref hash, DateCreated);

            return hash;
        }
    }
}
