/*
 * Key type for the auto-enrolment bands view that carries no key columns, so every instance equals
 * every other of its type and all share the hash 37. This keeps Equals and GetHashCode consistent.
 * AutoNumber is fixed at -1.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewAutoEnrolmentBandsIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		#region AutoNumber
		/// <summary>
		/// Reads always give -1, and the empty setter discards any assigned value.
		/// </summary>
		public int AutoNumber
		{
			get  
            {    
                return -1;
            }
			set  
            { 
            }
		}
		#endregion
		
		#region Implementation of ICloneable
		/// <summary>
		/// The new instance equals this one, because Equals looks only at the type.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewAutoEnrolmentBandsIdentifier();
		}
		#endregion

		#region GetHashCode
		public override int GetHashCode()
		{
			int result = 37;
			return result;
		}
		#endregion
	
		#region Hash
		private int Hash(Object obj)
		{
			if (obj == null) return 0;
			return obj.GetHashCode();
		}
		#endregion

		#region Equals
		/// <summary>
		/// Returns true for any non-null instance of this type or a subclass, and false otherwise.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			ViewAutoEnrolmentBandsIdentifier compareTo = obj as ViewAutoEnrolmentBandsIdentifier;
			if (compareTo == null) return false;
			return true;
		}
		#endregion
	}
}
