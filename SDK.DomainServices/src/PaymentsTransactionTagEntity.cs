/*
 * Maps a row of Payments_TransactionTags, which links a transaction to a tag, to an entity that
 * has no columns of its own. The whole row is the composite key in
 * PaymentsTransactionTagIdentifier: TransactionID plus the integer TagID. The entity declares a
 * PaymentsTransactionIdentifier parent type and validates that the key's TransactionID is present.
 * It clones and hashes as a bare instance, while the identifier compares and hashes both key
 * parts.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class PaymentsTransactionTagEntityMetadata
    {
    }

    [AccessTableSource("Payments_TransactionTags")]
    [MetadataType(typeof(PaymentsTransactionTagEntityMetadata))]
    public class PaymentsTransactionTagEntity : IDomainEntity
    {
        /// <summary>
        /// Both start non-null, so a new entity passes the UID null check until UID is assigned
        /// null.
        /// </summary>
        PaymentsTransactionTagIdentifier uid = new PaymentsTransactionTagIdentifier();
        PaymentsTransactionIdentifier parent = new PaymentsTransactionIdentifier();

        public virtual IIdentifier UID { 
            get { return uid; } 
            set { uid = (PaymentsTransactionTagIdentifier)value; } }

        public virtual IParentIdentifier Parent { 
            get 
            {
                return parent; 
            } 
            set {
                if (uid == null) { uid = new PaymentsTransactionTagIdentifier(); }
                }
        }

        public virtual bool HasParent { get { return true; } }

        public virtual Type IdentityType { get { return typeof(PaymentsTransactionTagIdentifier); } }

        public virtual Type ParentIdentityType { get { return typeof(PaymentsTransactionIdentifier); } }

        public PaymentsTransactionTagEntity()
        {
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // TagID is an int and cannot be null, so only TransactionID gets the null check, and
            // only when the context selects that member path.
            if (validationContext.ShouldValidate("(UID as PaymentsTransactionTagIdentifier).TransactionID"))
            {
                if ((UID != null) && ((UID as PaymentsTransactionTagIdentifier).TransactionID == null))
                {
                    yield return new ValidationResult("This field cannot be null.", "(UID as PaymentsTransactionTagIdentifier).TransactionID", UID, Parent);
                }
            }
            foreach (ValidationResult wrn in EntityValidator.Validate<PaymentsTransactionTagEntity>(this, validationContext))
            {
                yield return wrn;
            }
        }
    

	  public virtual object Clone()
		{
            // The entity has no mapped columns, so the clone is a blank instance with a fresh
            // default identifier and parent.
            PaymentsTransactionTagEntity ent = new PaymentsTransactionTagEntity
			{

			};
            return ent;
		}

		public override int GetHashCode()
		{
			// Every instance hashes to 37 because no entity column exists to fold in. The key
			// values feed only the identifier's own hash.
			int hashCode = 37;
			return hashCode;
		}
    }

	
    
    public class PaymentsTransactionTagIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }


        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("TransactionID")]
        public string TransactionID { get; set; }

        [AccessColumnSource("TagID")]
        public int TagID { get; set; }
        public int AutoNumber
        {
            // Always -1 with assignments discarded, because the row is keyed by TransactionID and
            // TagID.
            get { return -1; }
            set { }
        }

        public virtual object Clone()
		{
            return new PaymentsTransactionTagIdentifier
			{
				TransactionID = this.TransactionID,
                TagID = this.TagID,
			};
		}

        public override int GetHashCode()
        {
            int hashCode = 37;
            Entity.Hash(ref hashCode, TransactionID);
            Entity.Hash(ref hashCode, TagID);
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

            PaymentsTransactionTagIdentifier id = obj as PaymentsTransactionTagIdentifier;
            if (id == null)
            {
                return false;
            }
            // Equal only when both TransactionID and TagID match, the same fields GetHashCode
            // folds in. TransactionID is compared by string value, so two nulls count as equal.
            if (this.TransactionID != id.TransactionID)
            {
                return false;
            }
            if (this.TagID != id.TagID)
            {
                return false;
            }
            return true;
        }
    }
}
