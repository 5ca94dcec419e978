using SDK.CrossCutting;
using SDK.DomainServices;


namespace SDK.DomainServices
{
	/// <summary>
	/// Key for a custom report. Reference is also used as AutoNumber, so a generated number is
	/// written straight into it.
	/// </summary>
	public class CustomReportIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource( "Reference" )] 
		public int Reference { get; set; }


		#region IIdentifier Members ***********************************

		public int AutoNumber { get { return Reference; } set { Reference = value; } }
		
		/// ******************************************************************
		public virtual object Clone()
		{
			// Only Reference is copied; ProjectionType and ConcurrencyToken are left at their
			// defaults.
			return new CustomReportIdentifier{Reference=Reference} ;
		}
		

		/// <summary>
		/// Hashes Reference alone so that it agrees with Equals.
		/// </summary>
		public override int GetHashCode()

		{
		/// Returns a unique value for each instance of the identifier; 
		/// this ensures that multiple instances of the identifier can 
		/// be cached without conflict.

			int hash = 37;

			Entity.Hash( ref hash, this.Reference );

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
  
			// If parameter cannot be cast to CustomReportIdentifier return false. 
			CustomReportIdentifier identifier = obj as CustomReportIdentifier; 
			if( identifier == null ) 
				return false; 

			// Equality depends on Reference alone.
			if( this.Reference != identifier.Reference )
				return false;

			return true; 
		}

		#endregion

	}
}
