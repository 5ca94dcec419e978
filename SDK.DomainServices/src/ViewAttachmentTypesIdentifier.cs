/*
 * Key type for the attachment-types view that carries no key columns, so every instance equals
 * every other of its type and all share the hash 37, keeping Equals and GetHashCode consistent.
 * Any two identifiers of this type are therefore interchangeable, and AutoNumber is fixed at -1.
 */
using System;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class ViewAttachmentTypesIdentifier : IParentIdentifier
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		#region AutoNumber
		/// <summary>
		/// Reads always give -1, and the empty setter keeps nothing, so an assigned value is not
		/// retained.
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
		/// The new instance equals this one under Equals, because equality depends on the type
		/// alone.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewAttachmentTypesIdentifier();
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
		/// Gives true for any non-null instance of this type or a subclass, and false for null or
		/// any other type.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			ViewAttachmentTypesIdentifier compareTo = obj as ViewAttachmentTypesIdentifier;
			if (compareTo == null) return false;
			return true;
		}
		#endregion
	}
}
