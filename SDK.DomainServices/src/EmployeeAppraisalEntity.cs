using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	#region Identifier

	/// <summary>
	/// Represents a unique identifier for the "EmployeeAppraisal" domain entity.
	/// </summary>
	public class EmployeeAppraisalIdentifier : IParentIdentifier
	{
		/// <summary>
		/// This property is not in current use.
		/// </summary>
		public string ProjectionType { get; set; }
		
		/// <summary>
		/// The entity's concurrency token.
		/// </summary>
		public int ConcurrencyToken { get; set; }
	
		#region Identifier members

		/// <summary>
		/// Instance takes no part in the audit descriptor. Only Reference (1), DateOfAppraisal (2)
		/// and ReviewedBy (3) describe an appraisal.
		/// </summary>
		[AccessColumnSource("Instance")] 
		public int Instance { get; set; }

		/// <summary>
		/// ForeignKeyEntity ties this audit descriptor to the employee record the Reference points
		/// at.
		/// </summary>
		[Audit(AuditAreas.PensionAppraisal, IsDescriptor = true, DescriptorOrder = 1, AuditableField = false, ForeignKeyEntity = new Type[]{typeof(EmployeeEntity)})]
		[AccessColumnSource("Reference")] 
		public int Reference { get; set; }

		#endregion
		/// <summary>
		/// This property is the same as Instance.
		/// </summary>
		public int AutoNumber { get { return Instance; } set { Instance = value; } }
	
		#region Cloning logic

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>returns new object</returns>
		public virtual object Clone()
		{
			// ConcurrencyToken and ProjectionType are not carried over, so a cloned key has the
			// default token.
			return new EmployeeAppraisalIdentifier
			{ 
				Instance = this.Instance,
				Reference = this.Reference,
				};            
		} 
		
		#endregion

		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			int hashCode = 37;   // any prime number

			SDK.DomainServices.Entity.Hash(ref hashCode, this.Instance);
			SDK.DomainServices.Entity.Hash(ref hashCode, this.Reference);

			return hashCode;
		}

		/// <summary>
		/// Used to calculate a combined hash for all the fields in the identifier. Takes into account null fields.
		/// </summary>
		/// <param name="obj">The object to hash.</param>
		/// <returns>The hash of the object, or 0 if the object is null.</returns>
		private int Hash(object obj)
		{
			if (obj == null)
			{
				return 0;
			}
			return obj.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
		/// </summary>
		/// <returns>
		/// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			
			var that = obj as EmployeeAppraisalIdentifier;
			if (that == null)
			{
				return false;
			}
	
			// Instance alone does not decide equality. It is paired with Reference, so the same
			// Instance can recur under different employees.
			if (this.Instance != that.Instance) return false;
			if (this.Reference != that.Reference) return false;
	
			return true;
		}
	}
	#endregion

	#region Entity
	public class EmployeeAppraisalEntityMetadata
	{
	}

	/// <summary>
	/// Represents the "EmployeeAppraisalEntity" domain entity that is to be persisted.
	/// </summary>
	[MetadataType(typeof(EmployeeAppraisalEntityMetadata))]
	[AccessTableSource("sgtbl_EmployeeAppraisalRecords")]
	public class EmployeeAppraisalEntity : IDomainEntity, IDomainEntityAccessLevel
	{
		private EmployeeAppraisalIdentifier uid = new EmployeeAppraisalIdentifier();
		private EmployeeIdentifier parent = new EmployeeIdentifier();
		
		/// <summary>
		/// Gets or sets the unique identifier associated with the entity.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (EmployeeAppraisalIdentifier)value; }
		}

		#region IParentedEntity members

		/// <summary>
		/// Gets or sets the unique identifier associated with the parent entity.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				if (this.uid != null)
				{
					// The parent's Reference is refreshed from the key on every read, so a
					// Reference changed through UID is reflected here.
					this.parent.Reference = this.uid.Reference;
				}
				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeAppraisalIdentifier();
				}

				// Writing Parent changes this entity's own key. A null parent leaves Reference at
				// 0.
				this.uid.Reference = ((EmployeeIdentifier)value) != null ? ((EmployeeIdentifier)value).Reference : 0;
			}
		}
		
		/// <summary>
		/// Gets a boolean indicating if this entity has a parent.
		/// </summary>
		public virtual bool HasParent
		{
			get { return true; }
		}

		/// <summary>
		/// Gets the <see cref="T:System.Type">type</see> of this entity's identifier class.
		/// </summary>
		public virtual Type IdentityType
		{
			get { return typeof(EmployeeAppraisalIdentifier); }
		}

		/// <summary>
		/// Gets the <see cref="T:System.Type">type</see> of this entity's parent's identifier class.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeIdentifier); }
		}
		#endregion

		#region IValidatable members

		/// <summary>
		/// Called to perform the validation on this entity.
		/// </summary>
		/// <returns>A collection of validation issues detected within this entity.</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// Perform some basic validation first
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			// This 32-character limit mirrors the StringLength on ReviewedBy. Null and empty
			// values skip it and fall to the Required rule.
			if (validationContext.ShouldValidate("ReviewedBy") && !string.IsNullOrEmpty(this.ReviewedBy) &&
			    this.ReviewedBy.Length > 32)
			{
				// The limit is formatted in, so the message reads "This field has a maximum length
				// of 32.".
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 32), "ReviewedBy",
				                                  this.UID, this.Parent);
			}

			#region "Auto generated validation"			
			// Then validate against attribute-based rules
			foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
			{
				yield return result;
			}
			#endregion
		}

		#endregion

		#region Access members

		/// <summary>
		/// Gets or sets the access level of the entity.
		/// </summary>
		public virtual Nullable<short> AccessLevel { get; set; }

		/// <summary>
		/// Gets or sets the payment period of the entity.
		/// </summary>
		public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }
		#endregion

		#region Accessible Properties
		
		[Audit(AuditAreas.PensionAppraisal, IsDescriptor = true, DescriptorOrder = 2, AuditableField = true)]
		[AccessColumnSource("DateOfAppraisal")]
		public virtual Nullable<DateTime> DateOfAppraisal { get; set; }
		
		[Audit(AuditAreas.PensionAppraisal, AuditableField = true)]
		[AccessColumnSource("NextInterimReview")]
		public virtual Nullable<DateTime> NextInterimReview { get; set; }
		
		[Audit(AuditAreas.PensionAppraisal, AuditableField = true)]
		[AccessColumnSource("NextAppraisal")]
		public virtual Nullable<DateTime> NextAppraisal { get; set; }
		
		[Audit(AuditAreas.PensionAppraisal, IsDescriptor = true, DescriptorOrder = 3, AuditableField = true)]
		[Required]
		[StringLength(32, MinimumLength = -1, ErrorMessage = "")]
		[AccessColumnSource("ReviewedBy")]
		public virtual string ReviewedBy { get; set; }
		
		[AccessColumnSource("Notes")]
		public virtual string Notes { get; set; }
				#endregion

		#region Cloning logic

		/// <summary>
		/// Creates a copy of the entity.
		/// </summary>
		/// <remarks>
		/// The identifier and parent entities are <b>not</b> cloned.
		/// </remarks>
		/// <returns>The duplicate entity instance.</returns>    
		public virtual object Clone()
		{
			// The copy keeps a default identifier with Instance and Reference of 0, so it maps to
			// no stored row until a UID is given.
			var entity = new EmployeeAppraisalEntity
			  {
				DateOfAppraisal = this.DateOfAppraisal,
				NextInterimReview = this.NextInterimReview,
				NextAppraisal = this.NextAppraisal,
				ReviewedBy = this.ReviewedBy,
				Notes = this.Notes,
			  };

			return entity;
		}

		#endregion

        /// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"/>.</returns>
		public override int GetHashCode()
		{
			int hashCode = 37;   // any prime number

			// Notes is hashed as well, so editing only the notes changes the hash code.
			Entity.Hash(ref hashCode, this.DateOfAppraisal);
			Entity.Hash(ref hashCode, this.NextInterimReview);
			Entity.Hash(ref hashCode, this.NextAppraisal);
			Entity.Hash(ref hashCode, this.ReviewedBy);
			Entity.Hash(ref hashCode, this.Notes);

			return hashCode;
		}

		/// <summary>
		/// The names of properties that validation results and contexts refer to.
		/// </summary>
		public static class PropertyNames
		{
			public const string DateOfAppraisal = "DateOfAppraisal";
			public const string NextAppraisal = "NextAppraisal";
		}
	}

	#endregion
}
