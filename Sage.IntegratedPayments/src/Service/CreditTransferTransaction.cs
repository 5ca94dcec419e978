/*
 * Persistent credit transfer transaction exposed through the SData collection
 * creditTransferTransactions: a payment of Amount in Currency to the creditor bank account named
 * by CreditorBankAccountId, with status, references, lifecycle dates, FX fields and an embedded
 * Creditor and Note. Public properties marked DataMember are serialised. Explicit interface
 * members map ICreditTransferTransaction, IResourceObject and IUniqueObject onto the concrete
 * Creditor and Note and onto the inherited ETag, Updated, Published and UUID values.
 */
namespace Sage.IntegratedPayments.Service {
    using System;
    using System.Runtime.Serialization;
    using Framework;
    using Framework.SData;
    using Sage.IntegratedPayments.Model;
    using Sage.IntegratedPayments.Service.Model;

    [SMECollection ( "creditTransferTransactions" )]
    [DataContract]
    public class CreditTransferTransaction
        : PersistentObject, ICreditTransferTransaction {

        [DataMember]
        public Guid CreditorBankAccountId { get; set; }

        [DataMember]
        public ISO4217 Currency { get; set; }

        [DataMember]
        public decimal Amount { get; set; }

        [DataMember]
        public CreditTransferTransactionStatus Status { get; set; }

        [DataMember]
        public string Reference { get; set; }

        [DataMember]
        public string StaticReference { get; set; }

        /// <summary>
        /// The lifecycle dates are nullable and stay null until set, while DateToBePaid is not
        /// nullable and holds DateTime.MinValue if never assigned.
        /// </summary>
        [DataMember]
        public DateTime? PaymentCompletedDate { get; set; }

        [DataMember]
        public DateTime DateToBePaid { get; set; }

        [DataMember]
        public DateTime? AuthorisedDate { get; set; }

        [DataMember]
        public DateTime? SubmittedDate { get; set; }

        [DataMember]
        public string Tags { get; set; }

        [DataMember]
        public Note Note { get; set; }

        /// <summary>
        /// Kept as a plain string; Creditor.CreditorChecksum returns a string of the same name,
        /// computed by GetChecksum over the creditor.
        /// </summary>
        [DataMember]
        public string CreditorChecksum { get; set; }

        [DataMember]
        public Creditor Creditor { get; set; }

        /// <summary>
        /// Returns the same object as Creditor, typed as the interface, so a null Creditor comes
        /// back as null.
        /// </summary>
        Model.ICreditor ICreditTransferTransaction.Creditor {
            get {
                return Creditor;
            }
        }

        INote ICreditTransferTransaction.Note {
            get {
                return Note;
            }
        }

        [DataMember]
        public decimal? FxRate { get; set; }

        [DataMember]
        public DateTime? FxDateApplied { get; set; }

        [DataMember]
        public decimal AmountInBaseCurrency { get; set; }

        [DataMember]
        public CreditTransferTransactionType Type { get; set; }

        /// <summary>
        /// Carries no DataMember attribute, so the data contract serialiser leaves it out of the
        /// payload.
        /// </summary>
        public string CreditorNameWhenSubmitted { get; set; }

        /// <summary>
        /// This and the next three explicit members forward to inherited base values so the
        /// interfaces are satisfied without new state.
        /// </summary>
        string IResourceObject.ETag {
            get {
                return ETag;
            }
        }

        DateTime IResourceObject.Updated {
            get {
                return Updated;
            }
        }

        DateTime IResourceObject.Published {
            get {
                return Published;
            }
        }

        Guid IUniqueObject.UUID {
            get {
                return UUID;
            }
        }
    }
}
