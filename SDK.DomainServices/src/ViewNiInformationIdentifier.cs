using SDK.CrossCutting;
using System;

namespace SDK.DomainServices
{
    /// <summary>
    /// Provides a strongly-typed unique identifier for instances of the ViewNiInformation projection.
    /// </summary>
    public class ViewNiInformationIdentifier : IParentIdentifier
    {
        /// <summary>
        /// Gets or sets the projection type identifier.
        /// </summary>
        public String ProjectionType { get; set; }

        /// <summary>
        /// Gets or sets the concurrency token for this instance.
        /// </summary>
        public Int32 ConcurrencyToken { get; set; }

        /// <summary>
        /// Gets or sets the unique index number that identifies this instance.
        /// </summary>
        /// <returns>
        /// Always returns -1.
        /// </returns>
        public Int32 AutoNumber
        {
            // A view row has no auto-number, so the getter always returns -1 and the setter
            // ignores whatever is assigned.
            get { return -1; }
            set { }
        }

        /// <summary>
        /// Creates a copy of the current instance.
        /// </summary>
        /// <returns>A new instance.</returns>
        public virtual object Clone()
        {
            // ProjectionType and ConcurrencyToken are not carried over, so the copy starts with
            // null and zero.
            return new ViewNiInformationIdentifier
            {
            };
        }

        /// <summary>
        /// Generates a value that is appropriate to use as a hashcode.
        /// </summary>
        /// <returns>The hashcode for the current value.</returns>
        public override int GetHashCode()
        {
            // Constant to agree with Equals, which treats every instance of this type as equal;
            // any two identifiers land in the same hash bucket.
            return 0x25;
        }

        /// <summary>
        /// Returns zero for null so callers can hash optional values without a null check.
        /// </summary>
        private Int32 Hash(Object obj)
        {
            if (obj == null)
            {
                return 0;
            }
            return obj.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified object is equal to this instance.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified object is a <see cref="ViewNiInformationIdentifier" />; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(Object obj)
        {
            if (obj == null) return false;
            if (!(obj is ViewNiInformationIdentifier)) return false;
            
            // No member is compared, so ProjectionType and ConcurrencyToken have no effect on
            // equality.
            return true;
        }
    }
}
