/*
 * Maps a payments bank account record to its columns and links it to the creditor that owns it.
 * The account key sits in a PaymentsBankAccountIdentifier, and the creditor link is kept as that
 * identifier's CreditorID. Parent copies CreditorID into a PaymentsCreditorIdentifier's UUID on
 * read and writes the creditor's UUID back on assignment. Validate reports a missing identifier or
 * account UUID ahead of EntityValidator's results, while Clone and GetHashCode cover only the
 * mapped data fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// Has no members, so the MetadataType attribute below adds no extra annotations to the entity.
    /// </summary>
    public class PaymentsBankAccountEntityMetadata
    {
    }
    [AccessTableSource("Payments_BankAccount")]
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(PaymentsBankAccountEntityMetadata))]
    public class PaymentsBankAccountEntity : IDomainEntity
    {

        [AccessColumnSource("AccountName")]
        public virtual string AccountName { get; set; }

        [AccessColumnSource("AccountNumber")]
        public virtual string AccountNumber { get; set; }

        [AccessColumnSource("SortCode")]
        public virtual string SortCode { get; set; }

        [AccessColumnSource("BIC")]
        public virtual string BIC { get; set; }

        [AccessColumnSource("IBAN")]
        public virtual string IBAN { get; set; }

        [AccessColumnSource("CurrencyCode")]
        public virtual CurrencyCode Currency { get; set; }

        [AccessColumnSource("AccountType")]
        public virtual PaymentsAccountTypes PaymentsAccountType { get; set; }

        [AccessColumnSource("Status")]
        public virtual BankAccountStatus Status { get; set; }

        [AccessColumnSource("Country")]
        public virtual ISOCountryCodes Country { get; set; }

        [AccessColumnSource("AccountPriority")]
        public virtual BankAccountPriority AccountPriority { get; set; }

        [AccessColumnSource("BankAccountType")]
        public virtual BankAccountType BankAccountType { get; set; }

        [AccessColumnSource("BldSocNumber")]
        public virtual string RollNumber { get; set; }

        /// <summary>
        /// Starts non-null so Parent and the UUID check in Validate work on a new entity; the
        /// setter's explicit cast throws for any other identifier type.
        /// </summary>
        private PaymentsBankAccountIdentifier uid = new PaymentsBankAccountIdentifier();

        public virtual IIdentifier UID
        {
            get
            {
                return uid;
            }
            set
            {
                uid = (PaymentsBankAccountIdentifier)value;
            }
        }
        /// <summary>
        /// Single creditor key handed out by Parent. Only its UUID is written, from uid.CreditorID
        /// on each read, so its own CreditorID stays null.
        /// </summary>
        private PaymentsCreditorIdentifier parent = new PaymentsCreditorIdentifier();
        public virtual IParentIdentifier Parent
        {
            get
            {
                if (uid != null)
                {
                    // A null uid skips this copy, leaving whatever UUID was copied last.
                    parent.UUID = this.uid.CreditorID;
                }
                return parent;
            }
            set
            {
                if (uid == null)
                {
                    uid = new PaymentsBankAccountIdentifier();
                }
                // Example: assigning a creditor key whose UUID is "C1" sets uid.CreditorID to
                // "C1", and the next Parent read returns a key with UUID "C1". Null clears the
                // link. A key of another type makes the as cast yield null, and reading UUID from
                // that throws NullReferenceException.
                uid.CreditorID = value == null ? null : (value as PaymentsCreditorIdentifier).UUID;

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
                return typeof(PaymentsBankAccountIdentifier);
            }
        }

        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(PaymentsCreditorIdentifier);
            }
        }

        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            if (this.UID == null)
            {
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }

            // The quoted expression is the member name passed to ShouldValidate and reported in
            // the result. It reads UUID only when UID is non-null, so a null UID yields just the
            // earlier result.
            if (validationContext.ShouldValidate("(UID as PaymentsBankAccountIdentifier).UUID") && this.UID != null && (this.UID as PaymentsBankAccountIdentifier).UUID == null)
            {
                yield return new ValidationResult("This field cannot be null.", "(UID as PaymentsBankAccountIdentifier).UUID", this.UID, this.Parent);
            }

            foreach (var result in EntityValidator.Validate(this, validationContext))
            {
                yield return result;
            }

            yield break;
        }

        /// <summary>
        /// Copies the twelve mapped fields but not uid, so the copy has a fresh identifier with
        /// null UUID and CreditorID and no creditor link.
        /// </summary>
        public virtual object Clone()
        {
            return new PaymentsBankAccountEntity
            {
                AccountName = this.AccountName,
                AccountNumber = this.AccountNumber,
                SortCode = this.SortCode,
                BIC = this.BIC,
                IBAN = this.IBAN,
                Currency = this.Currency,
                PaymentsAccountType = this.PaymentsAccountType,
                Status = this.Status,
                Country = this.Country,
                AccountPriority = this.AccountPriority,
                BankAccountType = this.BankAccountType,
                RollNumber = this.RollNumber,
            };
        }

        public override int GetHashCode()
        {
            // Excludes UID from the hash.
            int hash = 37;

            // Accumulates from 37 over the same twelve fields in declaration order; accounts that
            // differ only in their key hash alike.
            Entity.Hash(ref hash, AccountName);
            Entity.Hash(ref hash, AccountNumber);
            Entity.Hash(ref hash, SortCode);
            Entity.Hash(ref hash, BIC);
            Entity.Hash(ref hash, IBAN);
            Entity.Hash(ref hash, Currency);
            Entity.Hash(ref hash, PaymentsAccountType);
            Entity.Hash(ref hash, Status);
            Entity.Hash(ref hash, Country);
            Entity.Hash(ref hash, AccountPriority);
            Entity.Hash(ref hash, BankAccountType);
            Entity.Hash(ref hash, RollNumber);

            return hash;
        }
    }
}
