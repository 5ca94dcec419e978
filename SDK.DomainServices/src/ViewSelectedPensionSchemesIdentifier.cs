/*
 * Identifies a selected pension scheme row without any key value. Equals accepts any non-null
 * instance of this type, and GetHashCode always returns 37 to match. AutoNumber always reads -1
 * and ignores writes. Clone returns an empty instance that does not carry over ProjectionType or
 * ConcurrencyToken.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{   
	public class ViewSelectedPensionSchemesIdentifier: IParentIdentifier
	{
		public string ProjectionType{get;set;}
		public int ConcurrencyToken{get;set;}
		public int AutoNumber 
		{ 
			get {return -1;} 
			set { } 
		} 

		public virtual object Clone()
		{
			var clone = new SDK.DomainServices.ViewSelectedPensionSchemesIdentifier() {
			};
			return clone;
		}

		public override int GetHashCode() 
		{ 
			unchecked 
			{ 
				int hash = 37; 
				return hash; 
			} 
		} 

		private int Hash(object obj)
		{
			 if (obj == null)
				return 0;
			
			 return obj.GetHashCode();
		}

		public override bool Equals(object obj) 
		{ 
			if(obj == null) 
				return false; 

			if(!(obj is SDK.DomainServices.ViewSelectedPensionSchemesIdentifier)) 
				return false; 

			return true;
		}
	}
}
