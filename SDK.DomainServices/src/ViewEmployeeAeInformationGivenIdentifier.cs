namespace SDK.DomainServices
{
    #region Using Directives
    #endregion

    /// <summary>
    /// This class represents the domain identifier for the view_employeeaeinformationgiven entity.
    /// </summary>
    public class ViewEmployeeAeInformationGivenIdentifier : CrossCutting.IParentIdentifier
    {
        /// <summary>
        /// These two properties are not copied by Clone and are not compared by Equals.
        /// </summary>
        public string ProjectionType { get; set; }
        public int ConcurrencyToken { get; set; }

        /// <summary>
        /// Gets or sets the value for the Reference property.
        /// </summary>
        [AccessColumnSource("Reference")]
        public int Reference { get; set; }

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
                // Reads always return -1, and assignments are discarded. Identity rests on
                // Reference.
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
        /// A new instance of <see cref="ViewEmployeeAeInformationGivenIdentifier"/>.
        /// </returns>
        public virtual object Clone()
        {
            // Only Reference is copied to the new identifier.
            return new ViewEmployeeAeInformationGivenIdentifier
            {
                Reference = this.Reference
            };
        }

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <returns>An <see cref="int"/> instance.</returns>
        public override int GetHashCode()
        {
            // The hash is seeded with 37 and folds in Reference, which matches Equals.
            int hashCode = 37;

            Entity.Hash(ref hashCode, this.Reference);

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

            // An object of an unrelated type casts to null and compares unequal.
            ViewEmployeeAeInformationGivenIdentifier identifier = obj as ViewEmployeeAeInformationGivenIdentifier;

            if (identifier == null)
            {
                return false;
            }

            // Reference alone decides equality.
            if (this.Reference != identifier.Reference) { return false; }

            return true;
        }
    }
}
