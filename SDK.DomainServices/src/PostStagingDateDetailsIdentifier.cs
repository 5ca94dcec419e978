namespace SDK.DomainServices
{
    using SDK.CrossCutting;
	/// <summary>
	/// Identifier for the PostStagingDateDetailsEntity class.
	/// </summary>
    public class PostStagingDateDetailsIdentifier : IParentIdentifier
    {
		/// <summary>
		/// Informs the SQL entity mapper what projection to use for this entity.
		/// </summary>
		public string ProjectionType { get; set; }
		/// <summary>
		/// Returns an integer representing the current row revision.
		/// </summary>
		public int ConcurrencyToken { get; set; }		/// <summary>
		/// Gets or sets the ID.
		/// </summary>
		[AccessColumnSource("ID")]
		public int ID { get; set; }
		/// <summary>
		/// Gets or Sets the AutoNumber property for this class. If set to a value greater than 0, the value should be mapped into the field marked as the AutoNumber in the consuming application. This property is read only if the Identifier is not set to auto increment. 
		/// </summary>
		public int AutoNumber { get { return ID; } set { ID=value; } }


		/// <summary>
		/// Returns a copy of the Identifier class
		/// </summary>
		public virtual object Clone()
		{
			// Only ID is copied; ProjectionType and ConcurrencyToken are reset.
			return new PostStagingDateDetailsIdentifier
			{
				ID = this.ID			};
		}


		/// <summary>
		/// Returns a hashcode for this object.
		/// </summary>
		/// <returns>Integer: The hashcode for this identifier.</returns>
        public override int GetHashCode()
        {
			// The hash uses ID alone, matching Equals.
			int hash = 37;
			Entity.Hash(ref hash, this.ID);			return hash;
		}

        /// <summary>
        /// Nothing in this class calls this helper.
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

            // An object of another type becomes null here and compares unequal.
            PostStagingDateDetailsIdentifier o = obj as PostStagingDateDetailsIdentifier;

            if (o == null)
                return false;

			// Two new identifiers with ID zero count as equal.
			if (this.ID != o.ID)
				return false;            return true;
        }
    }
}
