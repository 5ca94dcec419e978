/*
 * Maps a row of Payments_Transaction to an entity carrying amount, currency, status, key dates,
 * batch reference, note, tags and a required creditor bank account identifier. Its key is a
 * PaymentsTransactionIdentifier holding UUID and CreditorID, and the parent
 * PaymentsCreditorIdentifier is not stored on its own. Reading Parent copies CreditorID into the
 * parent's UUID, and setting Parent writes the parent's UUID back into CreditorID. Validate, Clone
 * and GetHashCode work from the mapped columns, while the identifier's Equals and GetHashCode
 * compare UUID and CreditorID together.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class PaymentsTransactionEntityMetadata
    {
    }

    [AccessTableSource("Payments_Transaction")]
    [MetadataType(typeof(PaymentsTransactionEntityMetadata))]
    public class PaymentsTransactionEntity : IDomainEntity
    {
        /// <summary>
        /// Both start non-null, and the parent object is reused and overwritten on every Parent
        /// read rather than replaced.
        /// </summary>
        PaymentsTransactionIdentifier uid = new PaymentsTransactionIdentifier();
        PaymentsCreditorIdentifier parent = new PaymentsCreditorIdentifier();

        public virtual IIdentifier UID { 
            get { return uid; } 
            set { uid = (PaymentsTransactionIdentifier)value; } }

        public virtual IParentIdentifier Parent { 
            get 
            {
                // Syncs the parent from the identifier on each read: a uid with CreditorID "C1"
                // gives Parent.UUID "C1". With a null uid, the last synced value remains.
                if (uid != null)
                {
                    parent.UUID = this.uid.CreditorID;
                }
                return parent; 
            } 
            set {
                // Recreates the identifier if UID was set to null, so the creditor link has
                // somewhere to live. A null value clears CreditorID, and a non-null value must be
                // a PaymentsCreditorIdentifier because the as-cast result is dereferenced.
                if (uid == null) { uid = new PaymentsTransactionIdentifier(); }
                    uid.CreditorID = value != null ? (value as PaymentsCreditorIdentifier).UUID: null;
                }
        }

        public virtual bool HasParent { get { return true; } }

        public virtual Type IdentityType { get { return typeof(PaymentsTransactionIdentifier); } }

        public virtual Type ParentIdentityType { get { return typeof(PaymentsCreditorIdentifier); } }

        public PaymentsTransactionEntity()
        {
            IsMessageSuppressed = false;
        }

        [Required]
        [AccessColumnSource("CreditorBankAccountID")]
        public virtual IIdentifier CreditorBankAccountID { get; set; }
       
		[AccessColumnSource("Amount")]
		public virtual double? Amount { get; set; }

		[AccessColumnSource("CurrencyCode")]
		public virtual CurrencyCode Currency { get; set; }

        [AccessColumnSource("DateToBePaid")]       
		public virtual DateTime? DateToBePaid { get; set; }
		 
        [AccessColumnSource("SubmittedDate")]
		public virtual DateTime? SubmittedDate { get; set; } 

        [AccessColumnSource("AuthorisedDate")]       
		public virtual DateTime? AuthorisedDate { get; set; } 

        [AccessColumnSource("PaymentCompletedDate")]
		public virtual DateTime? PaymentCompletedDate { get; set; }

        [AccessColumnSource("Status")]
        public virtual TransactionStatus TransactionStatus { get; set; }

        [AccessColumnSource("BatchReferenceID")]
        public virtual int? BatchReferenceID { get; set; }

        [AccessColumnSource("TransactionNote")]
        public virtual string Note { get; set; }

        [AccessColumnSource("IsMessageSuppressed")]
        public virtual bool IsMessageSuppressed { get; set; }

        [AccessColumnSource("Tags")]
        public virtual string Tags { get; set; }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
            }

            // ShouldValidate lets the context pick which members to check. This path string names
            // the identifier's UUID member and is also the member name reported.
            if (validationContext.ShouldValidate("(UID as PaymentsTransactionIdentifier).UUID"))
            {
                // The UID null test keeps the cast result from being dereferenced when the earlier
                // check already failed.
                if ((UID != null) && ((UID as PaymentsTransactionIdentifier).UUID == null))
                {
                    yield return new ValidationResult("This field cannot be null.", "(UID as PaymentsTransactionIdentifier).UUID", UID, Parent);
                }
            }
            foreach (ValidationResult wrn in EntityValidator.Validate<PaymentsTransactionEntity>(this, validationContext))
            {
                yield return wrn;
            }
        }
    

	  public virtual object Clone()
		{
            // Copies the scalar columns only, so the clone keeps its fresh identifier and parent
            // from the field initialisers and UUID and CreditorID are not carried over.
            PaymentsTransactionEntity ent = new PaymentsTransactionEntity
			{
                Amount = this.Amount,
				Currency = this.Currency,
                DateToBePaid = this.DateToBePaid,
				SubmittedDate = this.SubmittedDate,
				AuthorisedDate = this.AuthorisedDate,
                PaymentCompletedDate = this.PaymentCompletedDate,
                TransactionStatus = this.TransactionStatus,
                BatchReferenceID = this.BatchReferenceID,
                Note = this.Note,
                IsMessageSuppressed = this.IsMessageSuppressed,
                Tags = this.Tags
			};
            // The new entity's CreditorBankAccountID is still null here. It is passed to
            // Entity.NestedClone along with the source value, and the result becomes the clone's
            // value.
            ent.CreditorBankAccountID = Entity.NestedClone<IIdentifier>(ent.CreditorBankAccountID, this.CreditorBankAccountID, true);
            return ent;
		}

		public override int GetHashCode()
		{
			int hashCode = 37;
            // Hashes every mapped column in declaration order, starting at 37. The identifier is
            // left out, so transactions with equal values but different UUIDs hash alike.
            Entity.Hash(ref hashCode, this.CreditorBankAccountID);
            Entity.Hash(ref hashCode, this.Amount);
            Entity.Hash(ref hashCode, this.Currency);
			Entity.Hash(ref hashCode, this.DateToBePaid);
			Entity.Hash(ref hashCode, this.SubmittedDate);
            Entity.Hash(ref hashCode, this.AuthorisedDate);
            Entity.Hash(ref hashCode, this.PaymentCompletedDate);
            Entity.Hash(ref hashCode, this.TransactionStatus);
            Entity.Hash(ref hashCode, this.BatchReferenceID);
            Entity.Hash(ref hashCode, this.Note);
            Entity.Hash(ref hashCode, this.IsMessageSuppressed);
            Entity.Hash(ref hashCode, this.Tags);
			return hashCode;
		}
    }

	
    public class PaymentsTransactionIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }


        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("UUID")]
        public string UUID { get; set; }

        [AccessColumnSource("CreditorID")]
        public string CreditorID { get; set; }
        public int AutoNumber
        {
            // Always -1 with a discarding setter, because the key is the UUID and CreditorID pair.
            get { return -1; }
            set { }
        }

        public virtual object Clone()
		{
            return new PaymentsTransactionIdentifier
			{
				UUID = this.UUID,
                CreditorID = this.CreditorID,
			};
		}

        public override int GetHashCode()
        {
            int hashCode = 37;
            Entity.Hash(ref hashCode, UUID);
            Entity.Hash(ref hashCode, CreditorID);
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

            PaymentsTransactionIdentifier id = obj as PaymentsTransactionIdentifier;
            if (id == null)
            {
                return false;
            }
            // String != compares by value, so two null UUIDs count as equal. Both key parts must
            // match, mirroring the fields GetHashCode uses.
            if (this.UUID != id.UUID)
            {
                return false;
            }
            if (this.CreditorID != id.CreditorID)
            {
                return false;
            }
            return true;
        }
    }
}
