using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	#region Entity
	public class EmployeeAutoEnrolmentEntityMetadata
	{
	}

	/// <summary>
	/// Represents the "EmployeeAutoEnrolmentEntity" domain entity that is to be persisted.
	/// </summary>
	[MetadataType(typeof(EmployeeAutoEnrolmentEntityMetadata))]
	[AccessTableSource("sgtbl_EmployeeAutoEnrolment")]
	public class EmployeeAutoEnrolmentEntity : IDomainEntity, IDomainEntityAccessLevel
	{
		/// <summary>
		/// The key is created eagerly so that Parent can read EmployeeReference before a UID is
		/// assigned.
		/// </summary>
		private EmployeeAutoEnrolmentIdentifier uid = new EmployeeAutoEnrolmentIdentifier();
		private EmployeeIdentifier parent = new EmployeeIdentifier();
		
		/// <summary>
		/// Gets or sets the unique identifier associated with the entity.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (EmployeeAutoEnrolmentIdentifier)value; }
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
					// This identifier names its employee field EmployeeReference rather than
					// Reference, and the parent is mapped from it.
					this.parent.Reference = this.uid.EmployeeReference;
				}
				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeAutoEnrolmentIdentifier();
				}

				// Setting Parent writes straight into the key. A null parent gives
				// EmployeeReference 0.
				this.uid.EmployeeReference = ((EmployeeIdentifier)value) != null ? ((EmployeeIdentifier)value).Reference : 0;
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
			get { return typeof(EmployeeAutoEnrolmentIdentifier); }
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
		
		/// <summary>
		/// Only the completion date is audited, and it carries no descriptor order.
		/// </summary>
		[Audit(AuditAreas.AutoEnrolment, AuditableField = true)]
		[AccessColumnSource("DateCompleted")]
		public virtual Nullable<DateTime> DateCompleted { get; set; }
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
			// The copy keeps a default identifier and is not linked to any employee until a UID or
			// Parent is set.
			var entity = new EmployeeAutoEnrolmentEntity
			  {
				DateCompleted = this.DateCompleted,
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

			// The employee key is left out, so every record with the same completion date hashes
			// alike.
			Entity.Hash(ref hashCode, this.DateCompleted);

			return hashCode;
		}
	}

	#endregion
}
