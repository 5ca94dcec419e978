/*
 * Identifies an item by its short Reference alone. Equality and the hash code both look only at
 * Reference, so identifiers that differ just in ProjectionType or ConcurrencyToken count as equal.
 * Clone copies only that key.
 */
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewAccessRightsExportIdentifier : IParentIdentifier
    {
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }
        [AccessColumnSource("Reference")]
        public short Reference { get; set; }
        /// <summary>
        /// The getter always yields -1, and the setter discards any value assigned.
        /// </summary>
        public int AutoNumber { get { return -1; } set { } }


        public virtual object Clone()
        {
            // ProjectionType and ConcurrencyToken are left at their defaults in the copy.
            return new ViewAccessRightsExportIdentifier { Reference = Reference };
        }

        public override int GetHashCode()
        {
            var hash = 37;
            Entity.Hash(ref hash, Reference);
            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            var other = obj as ViewAccessRightsExportIdentifier;
            if (other == null)
            {
                return false;
            }

            // Reference is the only value compared here, matching GetHashCode, so equal
            // identifiers hash alike.
            if (Reference != other.Reference)
            {
                return false;
            }

            return true;
        }
    }
}
