/*
 * Key type for the auto-enrolment settings view that carries no key columns, so every instance
 * equals every other of its type and all share the hash 37. This keeps Equals and GetHashCode
 * consistent. AutoNumber reads as -1 and ignores assignments.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewAutoEnrolmentSettingsIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		#region AutoNumber
		/// <summary>
		/// The getter always returns -1, and the setter keeps nothing.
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
		/// The returned instance equals this one, since Equals compares only the type.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewAutoEnrolmentSettingsIdentifier();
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
		/// Any non-null instance of this type or a subclass gives true; null or another type gives
		/// false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			ViewAutoEnrolmentSettingsIdentifier compareTo = obj as ViewAutoEnrolmentSettingsIdentifier;
			if (compareTo == null) return false;
			return true;
		}
		#endregion
	}
}
