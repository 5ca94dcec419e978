/*
 * Maps a row of the Payments_Tags table to an entity whose own columns are TagName and TagValue.
 * The entity is keyed by a separate identifier object that holds the integer ID column, and it
 * reports a CompanyIdentifier as its parent. Validation, cloning and hashing on the entity read
 * the two tag columns, while the identifier's equality and hash read only ID.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;

namespace SDK.DomainServices
{
    public class PaymentsTagEntityMetadata
    {
    }

    [AccessTableSource("Payments_Tags")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(PaymentsTagEntityMetadata))]
    public class PaymentsTagEntity : IDomainEntity
    {
        /// <summary>
        /// Both fields start non-null, so a new entity passes the UID check in Validate unless UID
        /// is later set to null.
        /// </summary>
        private PaymentsTagIdentifier uid = new PaymentsTagIdentifier();
        private CompanyIdentifier parent = new CompanyIdentifier();

        public virtual IIdentifier UID { 
            get { return uid; } 
            // The cast accepts null but throws InvalidCastException for any other identifier type.
            set { uid = (PaymentsTagIdentifier)value; }
        }

        public virtual IParentIdentifier Parent
        { 
            get { return parent; } 
            set { if (uid == null) { uid = new PaymentsTagIdentifier(); } }
        }
        public virtual bool HasParent { get { return true; } }

        public virtual Type IdentityType { get { return typeof(PaymentsTagIdentifier); } }

        public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

        public PaymentsTagEntity()
        {
        }
        [AccessColumnSource("TagName")]
        public virtual string TagName { get; set; }

        [AccessColumnSource("TagValue")]
        public virtual string TagValue { get; set; }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }
            // The method is lazy, so nothing runs until the caller enumerates, and the local UID
            // result comes before EntityValidator's results.
            foreach (ValidationResult wrn in EntityValidator.Validate<PaymentsTagEntity>(this, validationContext))
            {
                yield return wrn;
            }
        }

        public virtual object Clone()
		{
			// Only the two tag columns are copied, so the clone keeps the fresh identifier and
			// parent from its field initialisers.
			return new PaymentsTagEntity()
			{
                TagName = this.TagName,
                TagValue = this.TagValue,
			};
		}

		public override int GetHashCode()
		{
			// Starts from 37 and folds each column in through Entity.Hash in a fixed order, so
			// entities with equal TagName and TagValue hash alike whatever their ID.
			int hashCode = 37;
            Entity.Hash(ref hashCode, TagName);
			Entity.Hash(ref hashCode, TagValue);
			return hashCode;
		}
    }

	


    
    public class PaymentsTagIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }


        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("ID")]
        public int ID { get; set; }
        public int AutoNumber
        {
            // Always -1, and assignments are discarded because the row is keyed by ID.
            get { return -1; }
            set { }
        }

        public virtual object Clone()
		{
            return new PaymentsTagIdentifier
			{
				ID = this.ID,
			};
		}

        public override int GetHashCode()
        {
            int hashCode = 37;
            Entity.Hash(ref hashCode, ID);
            return hashCode;
        }

        private int Hash(Object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }
        public override bool Equals(Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            PaymentsTagIdentifier id = obj as PaymentsTagIdentifier;
            if (id == null)
            {
                return false;
            }
            // Only ID decides equality, matching GetHashCode, and ProjectionType and
            // ConcurrencyToken are ignored.
            if (this.ID != id.ID)
            {
                return false;
            }
            return true;
        }
    }
}
