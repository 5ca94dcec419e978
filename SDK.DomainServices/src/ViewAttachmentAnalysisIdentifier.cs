/*
 * Single-integer key, Reference, used as the UID of attachment analysis rows. Clone, GetHashCode
 * and Equals each look only at Reference, so an instance cloned from one with Reference 12 equals
 * its source and hashes the same.
 */
using SDK.CrossCutting;
using System;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public  class ViewAttachmentAnalysisIdentifier : IParentIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		[AccessColumnSource("Reference")]
		public int Reference { get; set; }
		/// <summary>
		/// AutoNumber is fixed at -1 and ignores writes.
		/// </summary>
		public int AutoNumber { get { return -1; } set { } }
		public virtual object Clone() 
		{
			return new ViewAttachmentAnalysisIdentifier()
			{
				Reference = Reference
			};
		}
		
		public override int GetHashCode() 
		{
			int hash = 37;
			Entity.Hash(ref hash, Reference);
			return hash;
		}
		
		private int Hash(object obj)
		{
			if (obj == null)
				return 0;
			else
				return obj.GetHashCode();
		}
		
		/// <summary>
		/// False for null or for any object that is neither this type nor derived from it.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ViewAttachmentAnalysisIdentifier cast = obj as ViewAttachmentAnalysisIdentifier;
			if (cast == null)
				return false;
			if (this.Reference != cast.Reference)
				return false;
			return true;
		}
	}
}
