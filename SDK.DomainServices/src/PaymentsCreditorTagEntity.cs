/*
 * Represents a creditor-tag link whose only data is its key: CreditorID and TagID live in a
 * PaymentsCreditorTagIdentifier, and the entity maps no columns of its own. The company parent is
 * a fixed CompanyIdentifier that is neither filled on read nor kept on assignment. Validate
 * reports a missing UID or a null CreditorID before EntityValidator's results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class PaymentsCreditorTagEntityMetadata
    {
    }
    [AccessTableSource("Payments_CreditorTags")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(PaymentsCreditorTagEntityMetadata))]
    public class PaymentsCreditorTagEntity : IDomainEntity
    {
        private PaymentsCreditorTagIdentifier uid = new PaymentsCreditorTagIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = (PaymentsCreditorTagIdentifier)value;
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
                // The assigned value is dropped; only a null uid is replaced.
                if (uid == null)
                {
                    uid = new PaymentsCreditorTagIdentifier();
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
                return typeof(PaymentsCreditorTagIdentifier);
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

            // TagID is an int, so CreditorID is the only key part that can be null and needs this
            // check.
            if (validationContext.ShouldValidate("(UID as PaymentsCreditorTagIdentifier).CreditorID") && this.UID != null && (this.UID as PaymentsCreditorTagIdentifier).CreditorID == null)
            {
                yield return new ValidationResult("This field cannot be null.", "(UID as PaymentsCreditorTagIdentifier).CreditorID", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        /// <summary>
        /// With no data fields and the key not copied, the copy is just a new entity with a fresh
        /// identifier: null CreditorID and TagID 0.
        /// </summary>
        public virtual object Clone()
        {
            return new PaymentsCreditorTagEntity
            {
            };
        }

        public override int GetHashCode()
        {
            // Excludes UID from the hash.
            int hash = 37;



            // Nothing is mixed in, so every instance hashes to 37 whatever its key.
            return hash;
        }
    }
}
