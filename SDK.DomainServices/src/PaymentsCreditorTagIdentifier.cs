/*
 * Composite key of a creditor tag: the creditor's string CreditorID and a numeric TagID together
 * decide equality and hashing, and they are all that Clone copies.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class PaymentsCreditorTagIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("CreditorID")]
        public string CreditorID { get; set; }

        [AccessColumnSource("TagID")]
        public int TagID { get; set; }

        /// <summary>
        /// Returns -1 and ignores writes; TagID is not exposed as an auto-number.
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
            return new PaymentsCreditorTagIdentifier
            {
                CreditorID = CreditorID,
                TagID = TagID
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, CreditorID);
            Entity.Hash(ref hash, TagID);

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

            var other = obj as PaymentsCreditorTagIdentifier;

            if (other == null) return false;

            // Example: keys ("A", 3) and ("A", 4) differ on TagID and are unequal, while ("A", 3)
            // and ("A", 3) are equal whatever ConcurrencyToken holds.
            if (CreditorID != other.CreditorID) return false;
            if (TagID != other.TagID) return false;

            return true;
        }


    }
}
