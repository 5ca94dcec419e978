namespace SDK.DomainServices
{
    #region Using Directives
    #endregion

    /// <summary>
    /// This class represents the domain identifier for the view_deductionanalysis entity.
    /// </summary>
    public class ViewDeductionAnalysisIdentifier : CrossCutting.IParentIdentifier
    {
        /// <summary>
        /// ProjectionType and ConcurrencyToken take no part in Clone, GetHashCode or Equals. Two
        /// identifiers that differ only in these two values compare equal.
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
                // Reads always return -1, and the setter below discards whatever is assigned.
                // Identity therefore rests on Reference alone.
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
        /// A new instance of <see cref="ViewDeductionAnalysisIdentifier"/>.
        /// </returns>
        public virtual object Clone()
        {
            // Only Reference is copied. On the clone, ProjectionType starts as null and
            // ConcurrencyToken starts as 0.
            return new ViewDeductionAnalysisIdentifier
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
            // The hash starts from a seed of 37 and folds in Reference. Identifiers with the same
            // Reference get the same hash, which keeps GetHashCode in step with Equals.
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

            // The 'as' cast gives null for an object of an unrelated type, so that object compares
            // unequal rather than throwing.
            ViewDeductionAnalysisIdentifier identifier = obj as ViewDeductionAnalysisIdentifier;

            if (identifier == null)
            {
                return false;
            }

            // Reference is the only field compared.
            if (this.Reference != identifier.Reference) { return false; }

            return true;
        }
    }
}
