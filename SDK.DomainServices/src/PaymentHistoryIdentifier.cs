/*
 * Key type for a payment history row: HistoryRef, Instance and PaymentReference decide equality
 * and hashing and are the only members Clone copies, so ProjectionType and ConcurrencyToken play
 * no part in identity and are not carried into a copy.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class PaymentHistoryIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("HistoryRef")]
        public string HistoryRef { get; set; }

        [AccessColumnSource("Instance")]
        public short Instance { get; set; }

        /// <summary>
        /// Exposes Instance as the auto-number, so a number written here lands in Instance; the
        /// narrowing cast to short means values outside -32768..32767 do not round-trip.
        /// </summary>
        public int AutoNumber
        {
            get { return Instance; }
            set { Instance = (short)value; }
        }

        [AccessColumnSource("PaymentReference")]
        public int PaymentReference { get; set; }

        public virtual object Clone()
        {
            return new PaymentHistoryIdentifier
            {
                HistoryRef = HistoryRef,
                Instance = Instance,
                PaymentReference = PaymentReference
            };
        }

        public override int GetHashCode()
        {
            int hash = 37;

            Entity.Hash(ref hash, HistoryRef);
            Entity.Hash(ref hash, Instance);
            Entity.Hash(ref hash, PaymentReference);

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

            var other = obj as PaymentHistoryIdentifier;

            if (other == null) return false;

            // HistoryRef is compared by string value, so two separately built identifiers with the
            // same text match.
            if (HistoryRef != other.HistoryRef) return false;
            if (Instance != other.Instance) return false;
            if (PaymentReference != other.PaymentReference) return false;

            return true;
        }


    }
}
