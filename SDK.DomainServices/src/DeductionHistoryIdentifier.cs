/*
 * Holds the three-part key of a deduction history row, HistoryRef, Instance and
 * DeductionReference, each tied to its column by AccessColumnSource. Equals and GetHashCode both
 * use all three, so identifiers with equal parts match as dictionary keys; ProjectionType and
 * ConcurrencyToken are ignored by both.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices;


namespace SDK.DomainServices
{
	public class DeductionHistoryIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource( "HistoryRef" )] 
		public string HistoryRef { get; set; }
		
		[AccessColumnSource( "Instance" )] 
		public Int16 Instance { get; set; }
		
		[AccessColumnSource( "DeductionReference" )] 
		public int DeductionReference { get; set; }


		#region IIdentifier Members ***********************************

		/// <summary>
		/// AutoNumber maps onto Instance; in an unchecked context the Int16 cast wraps values past
		/// 32767, e.g. 40000 becomes -25536.
		/// </summary>
		public int AutoNumber { get { return Instance; } set { Instance = (Int16)value; } }
		
		/// ******************************************************************
		public virtual object Clone()
		{
			// Copies the key parts only, leaving ProjectionType and ConcurrencyToken at their
			// defaults.
			return new DeductionHistoryIdentifier{HistoryRef=HistoryRef, Instance=Instance, DeductionReference=DeductionReference} ;
		}
		

		public override int GetHashCode()

		{
		/// Returns a unique value for each instance of the identifier; 
		/// this ensures that multiple instances of the identifier can 
		/// be cached without conflict.

			int hash = 37;

			Entity.Hash( ref hash, this.HistoryRef );
			Entity.Hash( ref hash, this.Instance );
			Entity.Hash( ref hash, this.DeductionReference );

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
  
			// If parameter cannot be cast to DeductionHistoryIdentifier return false. 
			DeductionHistoryIdentifier identifier = obj as DeductionHistoryIdentifier; 
			if( identifier == null ) 
				return false; 

			// String inequality compares by value, and two null HistoryRef values count as equal.
			if( this.HistoryRef != identifier.HistoryRef )
				return false;

			if( this.Instance != identifier.Instance )
				return false;

			if( this.DeductionReference != identifier.DeductionReference )
				return false;

			return true; 
		}

		#endregion

	}
}
