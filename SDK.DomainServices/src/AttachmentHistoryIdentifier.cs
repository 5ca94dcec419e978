/*
 * Key for an attachment history row: HistoryRef plus a short Instance, with AutoNumber as an int
 * view of Instance. Equals and GetHashCode both use exactly these two parts, so they stay
 * consistent.
 */
namespace SDK.DomainServices
{
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    public class AttachmentHistoryIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("HistoryRef")]
        public string HistoryRef { get; set; }

        [AccessColumnSource("Instance")]
        public short Instance { get; set; }

        /// <summary>
        /// Reads widen Instance to int and writes narrow it with a cast, so in an unchecked context
        /// 40000 becomes -25536 rather than failing.
        /// </summary>
        public int AutoNumber
        {
            get { return this.Instance; }
            set { this.Instance = (short)value; }
        }

        /// <summary>
        /// Copies only the two key parts; ProjectionType and ConcurrencyToken are left at their
        /// defaults.
        /// </summary>
        public virtual object Clone()
        {
            return new AttachmentHistoryIdentifier()
            {
                HistoryRef = this.HistoryRef,
                Instance = this.Instance
            };
        }

        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.HistoryRef);
            Entity.Hash(ref hash, this.Instance);

            return hash;
        }

        /// <summary>
        /// Maps null to 0 and anything else to its own hash code.
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return obj.GetHashCode();
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            AttachmentHistoryIdentifier id = obj as AttachmentHistoryIdentifier;

            if (id == null)
            {
                return false;
            }

            // The string comparison is ordinal and case-sensitive, and two null HistoryRefs count
            // as equal.
            if (this.HistoryRef != id.HistoryRef)
            {
                return false;
            }

            if (this.Instance != id.Instance)
            {
                return false;
            }

            return true;
        }
    }
}
