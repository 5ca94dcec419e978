/*
 * Defines the employee group record mapped to the sgtbl_EmployeeGroups table, along with an empty
 * metadata class that its MetadataType attribute points to. The entity uses an
 * EmployeeGroupIdentifier as its key and a CompanyIdentifier as its parent. Validate checks
 * Description rule by rule and then hands off to EntityValidator. Copies and hash codes are built
 * from the data columns, not from the key.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public class EmployeeGroupEntityMetadata
	{
	}
	
	///<summary>Defines an employee group.</summary>
	[AccessTableSource(@"sgtbl_EmployeeGroups")]
	[System.ComponentModel.DataAnnotations.MetadataType(typeof(global::SDK.DomainServices.EmployeeGroupEntityMetadata))]
	public class EmployeeGroupEntity
		: Object,
			IDomainEntity
	{
		/// <summary>
		/// Initialized so that a new entity already holds a key object, which the UID setter can
		/// later replace.
		/// </summary>
		private EmployeeGroupIdentifier uid = new EmployeeGroupIdentifier();
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		
		public virtual IIdentifier UID
		{
			get
			{
				return this.uid;
			}
			set
			{
				// The cast throws InvalidCastException for any IIdentifier that is not an
				// EmployeeGroupIdentifier, while null passes through and is then reported by
				// Validate.
				this.uid = (EmployeeGroupIdentifier)value;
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
					this.uid = new EmployeeGroupIdentifier();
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
				return typeof(EmployeeGroupIdentifier);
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
			if (this.UID == null)
			{
				// Results are produced lazily, so nothing runs until the caller enumerates, and
				// every failed rule is yielded rather than stopping at the first.
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			// The three Description checks exclude each other: null, then empty, then too long; a
			// 31-character value fails only the length check, and a 30-character value passes all
			// three.
			if (validationContext.ShouldValidate(@"Description") && this.Description == null)
			{
				yield return new ValidationResult("This field cannot be null.", "Description", this.UID, this.Parent);
			}
			if (validationContext.ShouldValidate(@"Description") && this.Description != null && this.Description == string.Empty)
			{
				yield return new ValidationResult("This field cannot be empty.", "Description", this.UID, this.Parent);
			}
			if (validationContext.ShouldValidate(@"Description") && !string.IsNullOrEmpty(this.Description) && this.Description.Length > 30)
			{
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "Description", this.UID, this.Parent);
			}
			foreach (var validationResult in EntityValidator.Validate<global::SDK.DomainServices.EmployeeGroupEntity>(this, validationContext))
			{
				yield return validationResult;
			}
		}
		
		/// <summary>Create a new EmployeeGroupEntity</summary>
		public EmployeeGroupEntity()
		{
this.AvailableForAllUsers = false;
		}
		
		/// <summary>
		/// The 30-character limit here matches the length rule that Validate enforces by hand.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Required]
		[System.ComponentModel.DataAnnotations.StringLength(30, MinimumLength = 1, ErrorMessage = @"")]
		[AccessColumnSource(@"Description")]
		public virtual string Description { get; set; }
		
		[System.ComponentModel.DataAnnotations.Required]
		[AccessColumnSource(@"UserID")]
		public virtual global::SDK.CrossCutting.IIdentifier UserID { get; set; }
		
		[AccessColumnSource(@"AvailableForAllUsers")]
		public virtual bool AvailableForAllUsers { get; set; }
		
		public virtual object Clone()
		{
			// UID is not copied, so the copy keeps the fresh key from its field initializer and
			// only the data columns carry over.
			var my = new EmployeeGroupEntity() {
Description = this.Description,
AvailableForAllUsers = this.AvailableForAllUsers
};
			my.UserID = Entity.NestedClone<IIdentifier>(my.UserID, this.UserID, true);
			return my;
		}
		
		public override int GetHashCode()
		{
			// Starts from the seed 37 and folds in the three data columns in order; the key is
			// left out, so two groups with equal data but different IDs hash alike.
			var hash = 37;
			Entity.Hash(ref hash, this.Description);
			Entity.Hash(ref hash, this.UserID);
			Entity.Hash(ref hash, this.AvailableForAllUsers);
			return hash;
		}
	}
}
