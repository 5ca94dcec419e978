/*
 * Key object for an entity row, identified by one integer, Reference. Equals and GetHashCode both
 * read only Reference, so two instances with the same Reference match in dictionaries and
 * comparisons whatever their ProjectionType or ConcurrencyToken hold.
 */
using SDK.CrossCutting;
using System;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	public  class ViewAdHocReportIdentifier : IParentIdentifier, ICloneable
	{
		public string ProjectionType { get; set; }
		public int ConcurrencyToken { get; set; }
		[AccessColumnSource("Reference")]
		public int Reference { get; set; }
		/// <summary>
		/// AutoNumber reads -1 on every get, and the setter discards whatever it is given.
		/// </summary>
		public int AutoNumber { get { return -1; } set { } }
		public virtual object Clone() 
		{
			return new ViewAdHocReportIdentifier()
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
		
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			ViewAdHocReportIdentifier cast = obj as ViewAdHocReportIdentifier;
			if (cast == null)
				return false;
			if (this.Reference != cast.Reference)
				return false;
			return true;
		}
	}
}
