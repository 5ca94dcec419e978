using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	#region Identifier

	/// <summary>
	/// Represents a unique identifier for the "EmployeeAEPostponement" domain entity.
	/// </summary>
	public class EmployeeAEPostponementIdentifier : IParentIdentifier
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
		/// The audit descriptor is built in DescriptorOrder order across both classes: Reference
		/// (1) here, PostponementType (2) on the entity, and PostponementStart (3) below.
		/// </summary>
		[Audit(AuditAreas.AutoEnrolment, IsDescriptor = true, DescriptorOrder = 1, AuditableField = false)]
		[AccessColumnSource("Reference")] 
		public int Reference { get; set; }

		[Audit(AuditAreas.AutoEnrolment, IsDescriptor = true, DescriptorOrder = 3, AuditableField = false)]
		[AccessColumnSource("PostponementStart")] 
		public DateTime PostponementStart { get; set; }

		#endregion

		#region "Unused" members
		
		// Not needed for current entity
		public int AutoNumber { get { return -1; } set { } }

		#endregion

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>returns new object</returns>
		public virtual object Clone()
		{
			// Only the key fields are copied. ConcurrencyToken and ProjectionType keep their
			// defaults in the copy, and Equals ignores them as well.
			return new EmployeeAEPostponementIdentifier
			{
				Reference = this.Reference,
				PostponementStart = this.PostponementStart,
			};
		}

		/// <summary>
		/// Serves as a hash function for this type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="T:System.Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// This mixes the same fields that Equals compares, so identifiers that are equal
			// always get the same hash code.
			int hashCode = 37;   // any prime number

			SDK.DomainServices.Entity.Hash(ref hashCode, this.Reference);
			SDK.DomainServices.Entity.Hash(ref hashCode, this.PostponementStart);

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
			
			var that = obj as EmployeeAEPostponementIdentifier;
			if (that == null)
			{
				return false;
			}
	
			// Reference is the parent employee's key, so two postponements of different employees
			// never match, even if they start on the same date.
			if (this.Reference != that.Reference) return false;
			if (this.PostponementStart != that.PostponementStart) return false;
	
			return true;
		}
	}
	#endregion

	#region Entity

	/// <summary>
	/// Represents the "EmployeeAEPostponementEntity" domain entity that is to be persisted.
	/// </summary>
	[MetadataType(typeof(EmployeeAEPostponementEntityMetadata))]
	[AccessTableSource("sgtbl_EmployeeAEPostponement")]
	public class EmployeeAEPostponementEntity : IDomainEntity, IDomainEntityAccessLevel
	{
		/// <summary>
		/// The identifier starts out non-null, so Parent and Validate can work on a freshly built
		/// entity before a UID is assigned.
		/// </summary>
		private EmployeeAEPostponementIdentifier uid = new EmployeeAEPostponementIdentifier();
		private EmployeeIdentifier parent = new EmployeeIdentifier();

		/// <summary>
		/// Initializes a new instance of the entity with its default values.
		/// </summary>
		public EmployeeAEPostponementEntity()
		{
			this.PostponementType = default(AEPostponementType);
		}
		
		/// <summary>
		/// Gets or sets the unique identifier associated with the entity.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// A null value is stored as null. An identifier of any other type throws
			// InvalidCastException.
			set { this.uid = (EmployeeAEPostponementIdentifier)value; }
		}

		#region IParentedEntity members

		/// <summary>
		/// Gets or sets the unique identifier associated with the parent entity.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				// The parent link is not stored on its own. It is read back from the employee
				// Reference held inside this entity's key, so the two cannot drift apart.
				if (this.uid != null)
				{
					this.parent.Reference = this.uid.Reference;
				}
				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeAEPostponementIdentifier();
				}

				// A null parent sets Reference to 0 and does not clear the UID. A non-null value
				// that is not an EmployeeIdentifier throws InvalidCastException.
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
			get { return typeof(EmployeeAEPostponementIdentifier); }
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
				// Validate is an iterator, so no check runs until the results are enumerated. A
				// null UID is reported and the attribute checks still follow.
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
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
		
		[Audit(AuditAreas.AutoEnrolment, IsDescriptor = true, DescriptorOrder = 2, AuditableField = true)]
		[AccessColumnSource("PostponementType")]
		public virtual AEPostponementType PostponementType { get; set; }
		
		[Audit(AuditAreas.AutoEnrolment, AuditableField = true)]
		[AccessColumnSource("PostponementExpiry")]
		public virtual Nullable<DateTime> PostponementExpiry { get; set; }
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
			// The new entity gets a fresh identifier from its field initialiser, so the copy has
			// Reference 0 and a default PostponementStart until a UID is set.
			var entity = new EmployeeAEPostponementEntity
			  {
				PostponementType = this.PostponementType,
				PostponementExpiry = this.PostponementExpiry,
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

			// Only data fields are hashed and the key is left out, so two postponements with the
			// same type and expiry hash alike.
			Entity.Hash(ref hashCode, this.PostponementType);
			Entity.Hash(ref hashCode, this.PostponementExpiry);

			return hashCode;
		}
	}

	#endregion
}
