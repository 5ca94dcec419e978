/*
 * Key for an attachment type: a single Type value, stored under the same AttachReference column
 * name that AttachmentHistoryEntity uses. Clone, GetHashCode and Equals all work on Type alone.
 */
namespace SDK.DomainServices
{
    using System;

    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;

    public class AttachmentTypeIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        [AccessColumnSource("AttachReference")]
        public AttachmentTypes Type { get; set; }

        /// <summary>
        /// Always reads -1 and discards writes, so any code that stores or compares auto numbers
        /// gets -1 for every attachment type.
        /// </summary>
        public int AutoNumber
        {
            get
            {
                // AssignAutoNumber will never be called for AttachmentTypeIdentifier; do nothing.
                return -1;
            }

            set
            {
                // AssignAutoNumber will never be called for AttachmentTypeIdentifier; do nothing.
            }
        }

        /// <summary>
        /// ProjectionType and ConcurrencyToken are not copied.
        /// </summary>
        public virtual object Clone()
        {
            return new AttachmentTypeIdentifier()
            {
                Type = this.Type
            };
        }

        public override int GetHashCode()
        {
            // Overflow is okay; just wrap around
            int hash = 37;

            Entity.Hash(ref hash, this.Type);

            return hash;
        }

        /// <summary>
        /// Null gives 0; otherwise the result is the object's own hash code.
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

        /// <summary>
        /// Two identifiers are equal when both are this type and their Type values match;
        /// ProjectionType and ConcurrencyToken play no part, which matches GetHashCode.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            AttachmentTypeIdentifier id = obj as AttachmentTypeIdentifier;

            if (id == null)
            {
                return false;
            }

            if (this.Type != id.Type)
            {
                return false;
            }

            return true;
        }
    }
}
