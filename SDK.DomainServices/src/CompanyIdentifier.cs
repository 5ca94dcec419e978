using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// A value type that uniquely identifies a Company.
    /// </summary>
    public class CompanyIdentifier : IParentIdentifier
    {
        /// <summary>
        /// Gets or sets the type of projection that this instance contains.
        /// </summary>
        public string ProjectionType { get; set; }
        /// <summary>
        /// Not copied by Clone and not part of Equals or GetHashCode, so two identifiers with
        /// different tokens still compare equal.
        /// </summary>
        public int ConcurrencyToken { get; set; }

        /// <summary>
        /// Gets or sets the ID number.
        /// </summary>
        [AccessColumnSource("ID")]
        public Int32 ID { get; set; }

        /// <summary>
        /// Unofficial AutoNumber property.
        /// </summary>
        public int AutoNumber { get { return -1; } set { } }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            return new CompanyIdentifier()
            {
                ID = this.ID,
            };
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            int hash = 37;
            // Only ID feeds the hash, matching Equals, so equal identifiers always hash alike.
            Entity.Hash(ref hash, this.ID);

            return hash;
        }

        private int Hash(object obj)
        {
            if (obj == null)
                return 0;
            else
                return obj.GetHashCode();
        }

        /// <summary>
        /// Determines whether this instance equals another Company identifier.
        /// </summary>
        /// <param name="obj">Another instance to compare.</param>
        /// <returns>Returns true if the instances are equal, else false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            CompanyIdentifier other = obj as CompanyIdentifier;

            if (other == null)
                return false;

            // Equality depends on ID alone; ProjectionType and ConcurrencyToken are ignored.
            if (this.ID != other.ID)
                return false;

            return true;
        }
    }
}
