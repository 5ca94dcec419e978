/*
 * Key type for employees, whose integer Reference column is the key and is also exposed as
 * AutoNumber, so setting either changes both. Clone, GetHashCode and Equals consider only
 * Reference, with ProjectionType and ConcurrencyToken ignored. Identifiers with Reference 12
 * therefore compare equal and hash alike even when their concurrency tokens differ.
 */
using System;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;

namespace SDK.DomainServices
{
	public class EmployeeIdentifier
		: Object,
			IParentIdentifier
	{
		
		public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource(@"Reference")]
		public int Reference { get; set; }
		
		public int AutoNumber
		{
			get
			{
				return this.Reference;
			}
			set
			{
				this.Reference = value;
			}
		}
		
		public virtual object Clone()
		{
			return new EmployeeIdentifier() {
Reference = this.Reference
};
		}
		
		public override int GetHashCode()
		{
			var hash = 37;
			Entity.Hash(ref hash, this.Reference);
			return hash;
		}
		
		private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}
			return obj.GetHashCode();
		}
		
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			var other = obj as EmployeeIdentifier;
			if (other == null)
			{
				return false;
			}
			if (this.Reference != other.Reference)
			{
				return false;
			}
			return true;
		}
	}
}
