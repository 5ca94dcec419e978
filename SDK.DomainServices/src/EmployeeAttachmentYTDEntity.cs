using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	#region Identifier

	/// <summary>
	/// Represents a unique identifier for the "EmployeeAttachmentYTD" domain entity.
	/// </summary>
	public class EmployeeAttachmentYTDIdentifier : IParentIdentifier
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

		[AccessColumnSource("Reference")] 
		public int Reference { get; set; }

		[AccessColumnSource("Instance")] 
		public short Instance { get; set; }

		[AccessColumnSource("AttachReference")] 
		public SDK.DomainServices.Interfaces.AttachmentTypes Type { get; set; }

		/// <summary>
		/// EndOfTaxYear makes this a per-year row, so one attachment has a separate total for each
		/// tax year.
		/// </summary>
		[AccessColumnSource("EndOfTaxYear")] 
		public DateTime EndOfTaxYear { get; set; }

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
			// ConcurrencyToken and ProjectionType are not copied.
			return new EmployeeAttachmentYTDIdentifier
			{
				Reference = this.Reference,
				Instance = this.Instance,
				Type = this.Type,
				EndOfTaxYear = this.EndOfTaxYear,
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
			int hashCode = 37;   // any prime number

			SDK.DomainServices.Entity.Hash(ref hashCode, this.Reference);
			SDK.DomainServices.Entity.Hash(ref hashCode, this.Instance);
			SDK.DomainServices.Entity.Hash(ref hashCode, this.Type);
			SDK.DomainServices.Entity.Hash(ref hashCode, this.EndOfTaxYear);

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
			
			var that = obj as EmployeeAttachmentYTDIdentifier;
			if (that == null)
			{
				return false;
			}
	
			if (this.Reference != that.Reference) return false;
			if (this.Instance != that.Instance) return false;
			if (this.Type != that.Type) return false;
			// DateTime equality compares ticks, so two year-end dates that differ only in time of
			// day are different keys.
			if (this.EndOfTaxYear != that.EndOfTaxYear) return false;
	
			return true;
		}
	}
	#endregion

	#region Entity
	public class EmployeeAttachmentYTDEntityMetadata
	{
	}

	/// <summary>
	/// Represents the "EmployeeAttachmentYTDEntity" domain entity that is to be persisted.
	/// </summary>
	[MetadataType(typeof(EmployeeAttachmentYTDEntityMetadata))]
	[AccessTableSource("sgtbl_EmployeeAttachmentYTDs")]
	public class EmployeeAttachmentYTDEntity : IDomainEntity
	{
		private EmployeeAttachmentYTDIdentifier uid = new EmployeeAttachmentYTDIdentifier();
		/// <summary>
		/// The parent is the attachment order, not the employee, so ParentIdentityType below is
		/// EmployeeAttachmentIdentifier.
		/// </summary>
		private EmployeeAttachmentIdentifier parent = new EmployeeAttachmentIdentifier();

		/// <summary>
		/// Initializes a new instance of the entity with a zero total.
		/// </summary>
		public EmployeeAttachmentYTDEntity()
		{
			// The year-to-date total starts at 0 rather than null.
			this.AttachTD = 0d;
		}
		
		/// <summary>
		/// Gets or sets the unique identifier associated with the entity.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			set { this.uid = (EmployeeAttachmentYTDIdentifier)value; }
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
					// Reference, Instance and Type are copied into the parent here.
					this.parent.Reference = this.uid.Reference;
					this.parent.Instance = this.uid.Instance;
					this.parent.Type = this.uid.Type;
				}
				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeAttachmentYTDIdentifier();
				}

				// A null parent resets Instance to 0 and Type to its default, but Reference and
				// EndOfTaxYear keep their values. Reference is not taken from the parent.
				this.uid.Instance = ((EmployeeAttachmentIdentifier)value) != null ? ((EmployeeAttachmentIdentifier)value).Instance : (short)0;
				this.uid.Type = ((EmployeeAttachmentIdentifier)value) != null ? ((EmployeeAttachmentIdentifier)value).Type : default(AttachmentTypes);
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
			get { return typeof(EmployeeAttachmentYTDIdentifier); }
		}

		/// <summary>
		/// Gets the <see cref="T:System.Type">type</see> of this entity's parent's identifier class.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeAttachmentIdentifier); }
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
				// This is the only hand-written check. Everything else comes from the attribute
				// rules.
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

		#region Accessible Properties
		
		[AccessColumnSource("AttachTD")]
		public virtual Nullable<double> AttachTD { get; set; }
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
			// The copy has a default key, including a default EndOfTaxYear, until a UID is
			// assigned.
			var entity = new EmployeeAttachmentYTDEntity
			  {
				AttachTD = this.AttachTD,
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

			// Only the total is hashed, so rows for different years with equal totals hash alike.
			Entity.Hash(ref hashCode, this.AttachTD);

			return hashCode;
		}
	}

	#endregion
}
