/*
 * Identifies a simple ad hoc report row by its Reference column alone. Equals requires a non-null
 * ViewSimpleAdHocReportIdentifier with the same Reference, GetHashCode feeds only Reference into
 * Entity.Hash, and Clone copies only Reference.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{   
	public class ViewSimpleAdHocReportIdentifier: IParentIdentifier
	{
		/// <summary>
		/// ProjectionType and ConcurrencyToken take no part in equality, hashing or cloning, so two
		/// identifiers that differ only in these still compare equal.
		/// </summary>
		public string ProjectionType{get;set;}
		public int ConcurrencyToken{get;set;}
		[AccessColumnSource("Reference")]
		public int Reference { get; set; }
		public int AutoNumber 
		{ 
			get {return -1;} 
			set { } 
		} 

		public virtual object Clone()
		{
			var clone = new SDK.DomainServices.ViewSimpleAdHocReportIdentifier() {
				Reference = this.Reference,
			};
			return clone;
		}

		public override int GetHashCode() 
		{ 
			unchecked 
			{ 
				int hash = 37; 
				Entity.Hash(ref hash, this.Reference);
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

			SDK.DomainServices.ViewSimpleAdHocReportIdentifier id = obj as SDK.DomainServices.ViewSimpleAdHocReportIdentifier; 
			if (id == null)
			{
				return false;
			}

			if (this.Reference != id.Reference)
			{ 
				return false; 
			}

			return true;
		}
	}
}
