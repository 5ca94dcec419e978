using SDK.CrossCutting;
using SDK.DomainServices;


namespace SDK.DomainServices
{
	/// <summary>
	/// Key for a contact address row, matched on ID alone. AutoNumber is fixed at -1 and ignores
	/// writes, so this key is never filled from a generated number.
	/// </summary>
	public class ContactAddressIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource( "ID" )] 
		public int ID { get; set; }


		#region IIdentifier Members ***********************************

		public int AutoNumber { get { return -1; } set { } }
		
		/// ******************************************************************
		public virtual object Clone()
		{
			// Only ID is copied; ProjectionType and ConcurrencyToken start at their defaults in
			// the copy.
			return new ContactAddressIdentifier{ID=ID} ;
		}
		

		/// <summary>
		/// Hashes ID alone so that it agrees with Equals; two keys with the same ID land in the
		/// same cache slot.
		/// </summary>
		public override int GetHashCode()

		{
		/// Returns a unique value for each instance of the identifier; 
		/// this ensures that multiple instances of the identifier can 
		/// be cached without conflict.

			int hash = 37;

			Entity.Hash( ref hash, this.ID );

			return hash;
		}
			

		/// ******************************************************************
		private int Hash( object obj )
		{
			if( obj == null )
				return 0;

			return obj.GetHashCode();
		}


	
		/// ******************************************************************
		public override bool Equals( object obj )   
		{ 
			// If parameter is null, return false. 
			if( obj == null ) 
				return false; 
  
			// If parameter cannot be cast to ContactAddressIdentifier return false. 
			ContactAddressIdentifier identifier = obj as ContactAddressIdentifier; 
			if( identifier == null ) 
				return false; 

			// ProjectionType and ConcurrencyToken take no part in equality.
			if( this.ID != identifier.ID )
				return false;

			return true; 
		}

#endregion

	}
}
