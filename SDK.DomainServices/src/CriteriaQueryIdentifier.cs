using SDK.CrossCutting;
using SDK.DomainServices;


namespace SDK.DomainServices
{
	/// <summary>
	/// Key for a saved query, matched on PrimaryKey. AutoNumber is fixed at -1 and ignores writes,
	/// so PrimaryKey must be set by the caller.
	/// </summary>
	public class CriteriaQueryIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource( "PrimaryKey" )] 
		public int PrimaryKey { get; set; }


		#region IIdentifier Members ***********************************

		public int AutoNumber { get { return -1; } set { } }
		
		/// ******************************************************************
		public virtual object Clone()
		{
			// Only PrimaryKey is copied; ProjectionType and ConcurrencyToken are left at their
			// defaults.
			return new CriteriaQueryIdentifier{PrimaryKey=PrimaryKey} ;
		}
		

		/// <summary>
		/// Hashes PrimaryKey alone so that it agrees with Equals.
		/// </summary>
		public override int GetHashCode()

		{
		/// Returns a unique value for each instance of the identifier; 
		/// this ensures that multiple instances of the identifier can 
		/// be cached without conflict.

			int hash = 37;

			Entity.Hash( ref hash, this.PrimaryKey );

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
  
			// If parameter cannot be cast to CriteriaQueryIdentifier return false. 
			CriteriaQueryIdentifier identifier = obj as CriteriaQueryIdentifier; 
			if( identifier == null ) 
				return false; 

			// Equality depends on PrimaryKey alone.
			if( this.PrimaryKey != identifier.PrimaryKey )
				return false;

			return true; 
		}

		#endregion

	}
}
