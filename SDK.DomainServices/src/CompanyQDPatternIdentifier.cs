using System;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// A value type that uniquely identifies a company QDPattern.
    /// </summary>
    public class CompanyQDPatternIdentifier : IParentIdentifier
    {
        /// <summary>
        /// Gets or sets the type of projection that this instance contains.
        /// </summary>
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }
        [AccessColumnSource("QDayReference")]
        public Int16 QDayReference { get; set; }
        /// <summary>
        /// AutoNumber reads and writes QDayReference; a value outside the Int16 range is truncated
        /// by the cast instead of throwing, for example 32768 becomes -32768.
        /// </summary>
        public int AutoNumber { get { return this.QDayReference; } set { this.QDayReference = (Int16)value; } }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public virtual object Clone()
        {
            return new CompanyQDPatternIdentifier()
            {
                QDayReference = this.QDayReference,
            };
        }

        /// <summary>
        /// Gets the hash code for this instance.
        /// </summary>
        /// <returns>The hash code.</returns>
        public override int GetHashCode()
        {
            int hash = 37;
            // Only QDayReference feeds the hash, matching Equals.
            Entity.Hash(ref hash, this.QDayReference);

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
        /// Determines whether this instance equals another QDPattern identifier.
        /// </summary>
        /// <param name="obj">Another instance to compare.</param>
        /// <returns>Returns true if the instances are equal, else false.</returns>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            CompanyQDPatternIdentifier other = obj as CompanyQDPatternIdentifier;

            if (other == null)
                return false;

            // Equality depends on QDayReference alone; ProjectionType and ConcurrencyToken are
            // ignored.
            if (this.QDayReference != other.QDayReference)
                return false;

            return true;
        }
    }
}
