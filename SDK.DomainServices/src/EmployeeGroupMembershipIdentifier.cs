/*
 * Key type for employee group memberships, whose integer ID column is also exposed as AutoNumber,
 * so the two always read the same value. Clone, GetHashCode and Equals consider ID alone and
 * ignore ProjectionType and ConcurrencyToken. Two identifiers with ID 7 but different concurrency
 * tokens compare equal and produce the same hash.
 */
using System;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;

namespace SDK.DomainServices
{
	public class EmployeeGroupMembershipIdentifier
		: Object,
			IParentIdentifier
	{
		
		public string ProjectionType { get; set; }
		
		public int ConcurrencyToken { get; set; }
		
		[AccessColumnSource(@"ID")]
		public int ID { get; set; }
		
		public int AutoNumber
		{
			get
			{
				return this.ID;
			}
			set
			{
				this.ID = value;
			}
		}
		
		public virtual object Clone()
		{
			return new EmployeeGroupMembershipIdentifier() {
ID = this.ID
};
		}
		
		public override int GetHashCode()
		{
			var hash = 37;
			Entity.Hash(ref hash, this.ID);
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
			var other = obj as EmployeeGroupMembershipIdentifier;
			if (other == null)
			{
				return false;
			}
			if (this.ID != other.ID)
			{
				return false;
			}
			return true;
		}
	}
}
