using System;

using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// Identifies a pay values record by a single integer Reference; equality and hashing use only
    /// that value.
    /// </summary>
    public class EmployeePayValuesIdentifier : IParentIdentifier
    {
        public virtual Object Clone()
        {
            return new EmployeePayValuesIdentifier
            { Reference = this.Reference };
        }


        /// <summary>
        /// Hash and Equals both use only Reference, so two identifiers with equal references hash
        /// alike. ProjectionType and ConcurrencyToken take no part in either.
        /// </summary>
        public override Int32 GetHashCode()
        {
            Int32 hash = 37;

            Entity.Hash(ref hash, Reference);

            return hash;
        }

        private Int32 Hash(Object obj)
        {
            if (obj == null)
                return 0;

            return obj.GetHashCode();
        }

        /// <summary>
        /// Compares the current object with another object of the same type.
        /// </summary>
        /// <param name="obj">An object to compare with this object.</param>
        /// <returns>
        /// Boolean true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public override Boolean Equals(Object obj)
        {
            if (obj == null)
                return false;

            // A subclass instance passes this cast, so equality compares only Reference and
            // ignores the runtime type.
            EmployeePayValuesIdentifier other = obj as EmployeePayValuesIdentifier;

            if (other == null)
                return false;

            if (this.Reference != other.Reference)
                return false;

            return true;
        }

        #region IParentIdentifier Members

        /// <summary>
        /// Gets or sets projection type.
        /// </summary>
        /// <value>Projection type.</value>
        public String ProjectionType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets entity concurrency token. The concurrency token allows two users to independently check
        /// out 1 version of an entity and amend it. When the entity is saved the concurrency token is utilised to
        /// determine if the entity has been modified by other users since it was checked out.
        /// </summary>
        /// <value>Entity concurrency token.</value>
        public Int32 ConcurrencyToken
        {
            get;
            set;
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Gets or sets reference.
        /// </summary>
        /// <value>Reference.</value>
        [AccessColumnSource("Reference")]
        public Int32 Reference
        {
            get;
            set;
        }

        #endregion

        #region IIdentifier Members

        /// <summary>
        /// Auto number allows the auto number generating behaviour of the entity to be overriden dynamically at run time.
        /// </summary>
        /// <value>A integer value of zero is correct for auto number behaviour except if overriden.</value>
        public Int32 AutoNumber
        {
            // Always reports -1 and discards writes, so callers cannot change the auto number
            // through this property.
            get { return -1; }
            set { }
        }

        #endregion

    }
}
