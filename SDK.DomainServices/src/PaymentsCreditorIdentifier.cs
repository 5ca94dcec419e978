/*
 * Key type for a payments creditor: UUID and CreditorID decide equality and hashing and are the
 * only members Clone copies.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class PaymentsCreditorIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("UUID")]
        public string UUID { get; set; }

        [AccessColumnSource("CreditorID")]
        public string CreditorID { get; set; }

        /// <summary>
        /// Fixed at -1 with writes ignored, so this key carries no auto-number.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                return -1;
            }

            set
            {
            }
        }

        public virtual object Clone()
        {
            return new PaymentsCreditorIdentifier
            {
                UUID = UUID,
                CreditorID = CreditorID
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, UUID);
            Entity.Hash(ref hash, CreditorID);

            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null) return 0;

            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            var other = obj as PaymentsCreditorIdentifier;

            if (other == null) return false;

            // Both strings must match by value. A key built by a bank account's Parent sets only
            // UUID, so it equals a creditor key only when that key's CreditorID is also null.
            if (UUID != other.UUID) return false;
            if (CreditorID != other.CreditorID) return false;

            return true;
        }


    }
}
