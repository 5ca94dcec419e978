namespace SDK.DomainServices
{
    using SDK.CrossCutting;
	/// <summary>
	/// Identifier for the PensionTypeEntity class.
	/// </summary>
    public class PensionTypeIdentifier : IParentIdentifier
    {
		/// <summary>
		/// Informs the SQL entity mapper what projection to use for this entity.
		/// </summary>
		public string ProjectionType { get; set; }
		/// <summary>
		/// Returns an integer representing the current row revision.
		/// </summary>
		public int ConcurrencyToken { get; set; }		/// <summary>
		/// Gets or sets the PensionType.
		/// </summary>
		[AccessColumnSource("PensionType")]
		public int PensionType { get; set; }
		/// <summary>
		/// Gets or Sets the AutoNumber property for this class. If set to a value greater than 0, the value should be mapped into the field marked as the AutoNumber in the consuming application. This property is read only if the Identifier is not set to auto increment. 
		/// </summary>
		public int AutoNumber { get { return -1; } set { } }


		/// <summary>
		/// Returns a copy of the Identifier class
		/// </summary>
		public virtual object Clone()
		{
			// Only PensionType is copied; ProjectionType and ConcurrencyToken start at their
			// defaults in the copy.
			return new PensionTypeIdentifier
			{
				PensionType = this.PensionType			};
		}


		/// <summary>
		/// Returns a hashcode for this object.
		/// </summary>
		/// <returns>Integer: The hashcode for this identifier.</returns>
        public override int GetHashCode()
        {
			// The hash comes from PensionType alone, which keeps it in step with Equals.
			int hash = 37;
			Entity.Hash(ref hash, this.PensionType);			return hash;
		}

        /// <summary>
        /// Nothing in this class calls this helper; GetHashCode uses Entity.Hash instead.
        /// </summary>
        private int Hash(object obj)
        {
            if (obj == null) return 0;
            return obj.GetHashCode();
        }


        /// <summary>
        /// Determines whether two specified Identifier objects have the same value.
        /// </summary>
		/// <param name="obj">The Identifier object to compare to the current Identifier object.</param>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            // Objects of any other type, subclasses excepted, come out null here and compare
            // unequal.
            PensionTypeIdentifier o = obj as PensionTypeIdentifier;

            if (o == null)
                return false;

			// Equality rests on PensionType only; ProjectionType and ConcurrencyToken are ignored.
			if (this.PensionType != o.PensionType)
				return false;            return true;
        }
    }
}
