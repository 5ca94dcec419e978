using System;
using SDK.CrossCutting;
using SDK.DomainServices;


namespace SDK.DomainServices
{
	/// <summary>
	/// Two-part key: ID together with AnniversaryDate. ID doubles as AutoNumber, so a generated
	/// number overwrites it.
	/// </summary>
	public class CyclicalReenrolmentDetailsHistoryIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource( "ID" )] 
		public int ID { get; set; }
		
		[AccessColumnSource( "AnniversaryDate" )] 
		public DateTime AnniversaryDate { get; set; }


		#region IIdentifier Members ***********************************

		public int AutoNumber { get { return ID; } set { ID = value; } }
		
		/// ******************************************************************
		public virtual object Clone()
		{
			// Copies both key parts; ProjectionType and ConcurrencyToken are left at their
			// defaults.
			return new CyclicalReenrolmentDetailsHistoryIdentifier{ID=ID, AnniversaryDate=AnniversaryDate} ;
		}
		

		/// <summary>
		/// Hashes ID and then AnniversaryDate, matching the two fields Equals compares.
		/// </summary>
		public override int GetHashCode()

		{
		/// Returns a unique value for each instance of the identifier; 
		/// this ensures that multiple instances of the identifier can 
		/// be cached without conflict.

			int hash = 37;

			Entity.Hash( ref hash, this.ID );
			Entity.Hash( ref hash, this.AnniversaryDate );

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
  
			// If parameter cannot be cast to CyclicalReenrolmentDetailsHistoryIdentifier return false. 
			CyclicalReenrolmentDetailsHistoryIdentifier identifier = obj as CyclicalReenrolmentDetailsHistoryIdentifier; 
			if( identifier == null ) 
				return false; 

			if( this.ID != identifier.ID )
				return false;

			// The comparison covers the full DateTime, time of day included, so the same date at a
			// different time does not match.
			if( this.AnniversaryDate != identifier.AnniversaryDate )
				return false;

			return true; 
		}

		#endregion

	}
}
