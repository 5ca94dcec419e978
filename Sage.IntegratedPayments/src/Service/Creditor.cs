/*
 * Persistent creditor exposed through the SData collection creditors, holding CRN, status, name,
 * tags, registered address, bank accounts, note, type and date of birth. CreditorChecksum
 * delegates to GetChecksum from Model.Security.Hashing, and the members marked Hashable are CRN,
 * Name, RegisteredAddress, BankAccounts and HashableUUID. Explicit interface members return the
 * concrete address, accounts and note, and the inherited resource values, under their interface
 * types.
 */
using System;
using System.Runtime.Serialization;
using Sage.Framework;
using Sage.Framework.SData;
using Sage.IntegratedPayments.Model;
using Sage.IntegratedPayments.Model.Security.Hashing;

namespace Sage.IntegratedPayments.Service {
    [SMECollection ( "creditors" )]
    [DataContract]
    public class Creditor
        : PersistentObject, Model.ICreditor, ICreditor {

        [Hashable]
        [DataMember]
        public string CRN { get; set; }

        [DataMember]
        public Model.CreditorStatus Status { get; set; }

        [DataMember]
        [Hashable]
        public string Name { get; set; }

        [DataMember]
        public string Tags { get; set; }

        [DataMember]
        [Hashable]
        public PostalAddress RegisteredAddress { get; set; }

        [DataMember]
        [Hashable]
        public BankAccount[] BankAccounts { get; set; }

        [DataMember]
        public Note Note { get; set; }

        /// <summary>
        /// Re-exposes the inherited UUID as its own property so it can carry the Hashable attribute
        /// alongside the other hashed members.
        /// </summary>
        [Hashable]
        public Guid HashableUUID {
            get {
                return UUID;
            }
        }

		/// <summary>
		/// Returns GetChecksum applied to this creditor; it takes no arguments and reads only the
		/// creditor's current state.
		/// </summary>
		public string CreditorChecksum () {
			return this.GetChecksum ();
		}

        IPostalAddress ICreditor.RegisteredAddress {
            get {
                return RegisteredAddress;
            }
        }

        /// <summary>
        /// The BankAccount array is returned as IBankAccount[] through array covariance, so storing
        /// a different IBankAccount implementation through that reference throws
        /// ArrayTypeMismatchException.
        /// </summary>
        IBankAccount[] ICreditor.BankAccounts {
            get {
                return BankAccounts;
            }
        }

        Model.INote Model.ICreditor.Note {
            get {
                return Note;
            }
        }

        [DataMember]
        public Model.CreditorType Type { get; set; }

        [DataMember]
        public DateTime? DateOfBirth { get; set; }

        string Model.IResourceObject.ETag {
            get {
                return ETag;
            }
        }

        DateTime Model.IResourceObject.Updated {
            get {
                return Updated;
            }
        }

        DateTime Model.IResourceObject.Published {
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
