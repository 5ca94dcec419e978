/*
 * Defines the join record between an employee and an employee group, mapped to the
 * sgtbl_EmployeeGroupMembership table, together with an empty metadata class. Its key is an
 * EmployeeGroupMembershipIdentifier and its parent is a CompanyIdentifier. Validate adds only the
 * UID check before passing on the EntityValidator results. Clone and GetHashCode work from the two
 * reference columns, EmployeeID and GroupID, and leave out the key.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class EmployeeGroupMembershipEntityMetadata
	{
	}
	
	///<summary>Association between an employee and an employee group.</summary>
	[AccessTableSource(@"sgtbl_EmployeeGroupMembership")]
	[System.ComponentModel.DataAnnotations.MetadataType(typeof(global::SDK.DomainServices.EmployeeGroupMembershipEntityMetadata))]
	public class EmployeeGroupMembershipEntity
		: Object,
			IDomainEntity
	{
		private EmployeeGroupMembershipIdentifier uid = new EmployeeGroupMembershipIdentifier();
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		
		public virtual IIdentifier UID
		{
			get
			{
				return this.uid;
			}
			set
			{
				// The cast throws InvalidCastException for an IIdentifier of any other type, while
				// null passes through and is then reported by Validate.
				this.uid = (EmployeeGroupMembershipIdentifier)value;
			}
		}
		
		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				if (this.uid == null) {
					this.uid = new EmployeeGroupMembershipIdentifier();
				}
			}
		}
		
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}
		
		public virtual Type IdentityType
		{
			get
			{
				return typeof(EmployeeGroupMembershipIdentifier);
			}
		}
		
		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}
		
		public virtual IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
		{
			// The UID check is the only hand-written rule here; every further result comes from
			// the EntityValidator sequence, which is yielded lazily.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			foreach (var validationResult in EntityValidator.Validate<global::SDK.DomainServices.EmployeeGroupMembershipEntity>(this, validationContext))
			{
				yield return validationResult;
			}
		}
		
		/// <summary>Create a new EmployeeGroupMembershipEntity</summary>
		public EmployeeGroupMembershipEntity()
		{
		}
		
		[System.ComponentModel.DataAnnotations.Required]
		[AccessColumnSource(@"EmployeeID")]
		public virtual global::SDK.CrossCutting.IIdentifier EmployeeID { get; set; }
		
		[System.ComponentModel.DataAnnotations.Required]
		[AccessColumnSource(@"GroupID")]
		public virtual global::SDK.CrossCutting.IIdentifier GroupID { get; set; }
		
		public virtual object Clone()
		{
			// The copy keeps the fresh key from its field initializer, and each reference column
			// is cloned with the copy's still-null property passed as the target.
			var my = new EmployeeGroupMembershipEntity();
			my.EmployeeID = Entity.NestedClone<IIdentifier>(my.EmployeeID, this.EmployeeID, true);
			my.GroupID = Entity.NestedClone<IIdentifier>(my.GroupID, this.GroupID, true);
			return my;
		}
		
		public override int GetHashCode()
		{
			// Seeded with 37 and built from EmployeeID then GroupID, so two memberships linking
			// the same employee to the same group hash alike even when their keys differ.
			var hash = 37;
			Entity.Hash(ref hash, this.EmployeeID);
			Entity.Hash(ref hash, this.GroupID);
			return hash;
		}
	}
}
