namespace SDK.DomainServices
{
    #region Using Directives
    #endregion

    /// <summary>
    /// This class represents the domain identifier for the view_departments entity.
    /// </summary>
    public class ViewDepartmentsIdentifier : CrossCutting.IParentIdentifier
    {
        /// <summary>
        /// These two properties are not copied by Clone and are not compared by Equals.
        /// </summary>
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        /// <summary>
        /// Gets or sets the value for the AutoNumber property.
        /// </summary>
        /// <value>
        /// A <see cref="int"/> instance.
        /// </value>
        public int AutoNumber
        {
            get
            {
                // Reads always return -1, and assignments are discarded.
                return -1;
            }
            set
            {
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// A new instance of <see cref="ViewDepartmentsIdentifier"/>.
        /// </returns>
        public virtual object Clone()
        {
            // This identifier has no key columns, so the clone is an empty new instance.
            return new ViewDepartmentsIdentifier
            {
            };
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>An <see cref="int"/> instance.</returns>
        public override int GetHashCode()
        {
            // There are no key fields, so every instance hashes to 37.
            int hashCode = 37;

            return hashCode;
        }

        /// <summary>
        /// Gets the hash code of the specified object.
        /// </summary>
        /// <param name="obj">
        /// An <see cref="object"/> instance.
        /// </param>
        /// <returns>
        /// An <see cref="int"/> instance.
        /// </returns>
        private int Hash(object obj)
        {
            // A null value hashes to 0 instead of throwing.
            if (obj == null)
            {
                return 0;
            }

            return obj.GetHashCode();
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to the current instance.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with the current instance.</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // The type check is the only test. Any two instances of this type compare equal.
            if (!(obj is ViewDepartmentsIdentifier))
            {
                return false;
            }

            return true;
        }
    }
}
