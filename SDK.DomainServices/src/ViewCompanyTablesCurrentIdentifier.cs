namespace SDK.DomainServices{
	/// <summary>
	/// Key type for the view. It holds no key values, so all instances stand for the same single
	/// current row under a company.
	/// </summary>
	public class ViewCompanyTablesCurrentIdentifier :SDK.CrossCutting.IParentIdentifier {
		/// <summary>
		/// Gets or sets the projection type.
		/// </summary>
		public string ProjectionType { get; set; }
		/// <summary>
		/// Gets or sets the concurrency token.
		/// </summary>
		public int ConcurrencyToken { get; set; }
		/// <summary>
		/// Gets or sets the auto-number.
		/// </summary>
		public int AutoNumber {
			get {
				// Always -1, and the setter discards any value. The view has no auto-number.
				return -1;
			}
			set {
			}
		}
		/// <summary>
		/// Creates a clone of the ViewCompanyTablesCurrentIdentifier.
		/// </summary>
		/// <returns>A clone of this identifier.</returns>
		public virtual object Clone(){
			// Returns a new empty identifier. ProjectionType and ConcurrencyToken are not copied.
			return new ViewCompanyTablesCurrentIdentifier();
		}
		public override int GetHashCode(){
			// Constant, which agrees with Equals treating every instance as equal.
			return 37;
		}
		private int Hash(object obj)
		{
			if (obj == null) return 0;
			return obj.GetHashCode();
		}
		/// <summary>
		/// Any two instances compare equal, whatever their ProjectionType or ConcurrencyToken. Null
		/// and other types never do.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)  {
				return false;
			}
			if (!(obj is ViewCompanyTablesCurrentIdentifier))
			{
				return false;
			}
			return true;
		}   
	}
}
