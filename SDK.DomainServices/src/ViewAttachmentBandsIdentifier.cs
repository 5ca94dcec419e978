/*
 * Key type with no key columns. Clone returns a blank instance, GetHashCode returns the seed 37
 * for every instance, and Equals is true for any non-null object of this type, so all such
 * identifiers compare equal.
 */
using SDK.CrossCutting;
using System;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public  class ViewAttachmentBandsIdentifier : IParentIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		public int AutoNumber { get { return -1; } set { } }
		public virtual object Clone() 
		{
			return new ViewAttachmentBandsIdentifier()
			{
			};
		}
		
		public override int GetHashCode() 
		{
			int hash = 37;
			return hash;
		}
		
		private int Hash(object obj)
		{
			if (obj == null)
				return 0;
			else
				return obj.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ViewAttachmentBandsIdentifier cast = obj as ViewAttachmentBandsIdentifier;
			if (cast == null)
				return false;
			return true;
		}
	}
}
