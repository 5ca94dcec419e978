/*
 * Numeric key for a batch reference: the single ID column drives equality, hashing and Clone,
 * while ProjectionType and ConcurrencyToken are neither compared nor copied.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class PaymentsBatchReferenceIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("ID")]
        public int ID { get; set; }

        /// <summary>
        /// Plain alias for ID in both directions, so an auto-number written here becomes the key
        /// and reading it returns ID unchanged.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                return ID;
            }

            set
            {
                ID = value;
            }
        }

        public virtual object Clone()
        {
            return new PaymentsBatchReferenceIdentifier
            {
                ID = ID
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, ID);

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

            var other = obj as PaymentsBatchReferenceIdentifier;

            if (other == null) return false;

            // Example: two identifiers with ID 5 are equal whatever their ConcurrencyToken.
            if (ID != other.ID) return false;

            return true;
        }


    }
}
