using System;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Flyweight Identifier for the <see cref="ViewP32StatutoryFunding2Entity" /> entity.
    /// </summary>
    public class ViewP32StatutoryFunding2Identifier : IParentIdentifier
    {

        #region Proper ties

        /// <summary>
        /// Gets or sets a value describing the shape of this identity.
        /// </summary>
        /// <value>A string specifying the type of projection for this identity.</value>
        /// <remarks>
        /// The <see cref="IdentifierPersistenceAdapter" /> interprets a
        /// null or empty string value to mean that the identifier can persistent
        /// any projection.
        /// </remarks>
        public String ProjectionType { get; set; }

        public int ConcurrencyToken { get; set; }
        #endregion

        #region IIdentifier Members

        /// <summary>
        /// Gets or sets supplied by a sequence or auto-incrementing resource
        /// exposed by a particular persistence technology.
        /// </summary>
        /// <remarks>
        /// This is a surrogate/technology identifier and not an application
        /// or business domain identifier.  The default value is -1 signifying
        /// that no identifier will be passed to underlying db operations.
        /// </remarks>
        public int AutoNumber
        {
            get
            {
                // Always -1; this view never supplies a database key.
                return -1; // represents a missing identifier that cannot be used.
            }
            // The assigned value is discarded.
            set
            {

            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a clone of this instance.
        /// </summary>
        /// <remarks>The clone operation returns a shallow copy of this instance.</remarks>
        public virtual Object Clone()
        {
            // Returns a new empty instance; the property values are not copied.
            return new ViewP32StatutoryFunding2Identifier();
        }

        #endregion

        #region Equality members
        public override int GetHashCode()
        {
            // Constant hash, consistent with Equals.
            return 37; // seeded non-zero value
        }

        int Hash(Object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // All instances of this type compare equal.
            if (!(obj is ViewP32StatutoryFunding2Identifier)) return false;
            
            return true;
        }
        #endregion

    }
}
