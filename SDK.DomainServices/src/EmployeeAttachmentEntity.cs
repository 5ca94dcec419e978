using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	#region Entity
	public class EmployeeAttachmentEntityMetadata
	{
	}

	/// <summary>
	/// Represents the "EmployeeAttachmentEntity" domain entity that is to be persisted.
	/// </summary>
	[MetadataType(typeof(EmployeeAttachmentEntityMetadata))]
	[AccessTableSource("sgtbl_EmployeeAttachment")]
	public class EmployeeAttachmentEntity : IDomainEntity, IDomainEntityAccessLevel
	{
		private EmployeeAttachmentIdentifier uid = new EmployeeAttachmentIdentifier();
		private EmployeeIdentifier parent = new EmployeeIdentifier();

		/// <summary>
		/// Initializes a new instance of the entity with all amounts set to zero.
		/// </summary>
		public EmployeeAttachmentEntity()
		{
			// Every amount starts at 0 rather than null, so a new order has zero totals even
			// though the columns accept null.
			this.Priority = 0;
			this.AdminCostTD = 0d;
			this.TotalRequestedAmount = 0d;
			this.ProtectedEarnings = 0d;
			this.ProtectedEarningsCarriedForward = 0d;
			this.AttachmentCarriedForward = 0d;
			this.AttachCFCur = 0d;
			this.ProtdEarnsCFCur = 0d;
			this.AmtPercCur = 0d;
			this.ProtdEarnsCur = 0d;
			this.AmtDednCur = 0d;
			this.AttachEarnsCur = 0d;
			this.AmtPercHol = 0d;
			this.ProtdEarnsHol = 0d;
			this.AmtDednHol = 0d;
			this.AttachEarnsHol = 0d;
			this.TotalProtdEarns = 0d;
			this.TotalAmtDedn = 0d;
			this.TotalAttachEarns = 0d;
			this.NormalDeduction = 0d;
			this.TotalDeductedTD = 0d;
			this.AdminCost = 0d;
		}
		
		/// <summary>
		/// Gets or sets the unique identifier associated with the entity.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// Any identifier that is not an EmployeeAttachmentIdentifier throws
			// InvalidCastException. Null is stored as is.
			set { this.uid = (EmployeeAttachmentIdentifier)value; }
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
					// Only Reference is shared with the employee. Instance and Type stay part of
					// this key alone.
					this.parent.Reference = this.uid.Reference;
				}
				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new EmployeeAttachmentIdentifier();
				}

				// A null parent sets Reference to 0, while Instance and Type are left untouched.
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
			get { return typeof(EmployeeAttachmentIdentifier); }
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
			// Null passes this check and only the empty string fails. An absent court reference is
			// allowed, but a blank one is not.
			if (validationContext.ShouldValidate("CourtReference") && this.CourtReference != null && this.CourtReference == string.Empty)
			{
				yield return new ValidationResult("This field cannot be empty.", "CourtReference", this.UID, this.Parent);
			}
			// Both this check and the one above ask ShouldValidate("CourtReference"), so turning
			// that field off skips both. For example, 31 characters fails and 30 passes.
			if (validationContext.ShouldValidate("CourtReference") && !string.IsNullOrEmpty(this.CourtReference) &&
			    this.CourtReference.Length > 30)
			{
				yield return
					new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "CourtReference", this.UID,
					                     this.Parent);
			}
			// As with CourtReference, null is accepted here but the empty string is not.
			if (validationContext.ShouldValidate("PercentageSign") && this.PercentageSign != null && this.PercentageSign == string.Empty)
			{
				yield return new ValidationResult("This field cannot be empty.", "PercentageSign", this.UID, this.Parent);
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
		/// The property name differs from its column, CalcPriority, so any query must use the
		/// column name.
		/// </summary>
		[AccessColumnSource("CalcPriority")]
		public virtual short Priority { get; set; }
		
		[StringLength(30, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("CourtReference")]
		public virtual string CourtReference { get; set; }
		
		[AccessColumnSource("OrderIssuedDate")]
		public virtual Nullable<DateTime> OrderIssuedDate { get; set; }
		
		[AccessColumnSource("AdminCostTD")]
		public virtual Nullable<double> AdminCostTD { get; set; }
		
		/// <summary>
		/// The property name differs from its column, PredTotalAmt.
		/// </summary>
		[AccessColumnSource("PredTotalAmt")]
		public virtual Nullable<double> TotalRequestedAmount { get; set; }
		
		[AccessColumnSource("ProtdEarns")]
		public virtual Nullable<double> ProtectedEarnings { get; set; }
		
		[AccessColumnSource("ProtdEarnsCF")]
		public virtual Nullable<double> ProtectedEarningsCarriedForward { get; set; }
		
		[AccessColumnSource("AttachCF")]
		public virtual Nullable<double> AttachmentCarriedForward { get; set; }
		
		[AccessColumnSource("AttachCFCur")]
		public virtual Nullable<double> AttachCFCur { get; set; }
		
		[AccessColumnSource("ProtdEarnsCFCur")]
		public virtual Nullable<double> ProtdEarnsCFCur { get; set; }
		
		[AccessColumnSource("AmtPercCur")]
		public virtual Nullable<double> AmtPercCur { get; set; }
		
		[AccessColumnSource("ProtdEarnsCur")]
		public virtual Nullable<double> ProtdEarnsCur { get; set; }
		
		[AccessColumnSource("AmtDednCur")]
		public virtual Nullable<double> AmtDednCur { get; set; }
		
		[AccessColumnSource("AttachEarnsCur")]
		public virtual Nullable<double> AttachEarnsCur { get; set; }
		
		[AccessColumnSource("AmtPercHol")]
		public virtual Nullable<double> AmtPercHol { get; set; }
		
		[AccessColumnSource("ProtdEarnsHol")]
		public virtual Nullable<double> ProtdEarnsHol { get; set; }
		
		[AccessColumnSource("AmtDednHol")]
		public virtual Nullable<double> AmtDednHol { get; set; }
		
		[AccessColumnSource("AttachEarnsHol")]
		public virtual Nullable<double> AttachEarnsHol { get; set; }
		
		[AccessColumnSource("TotalProtdEarns")]
		public virtual Nullable<double> TotalProtdEarns { get; set; }
		
		[AccessColumnSource("TotalAmtDedn")]
		public virtual Nullable<double> TotalAmtDedn { get; set; }
		
		[AccessColumnSource("TotalAttachEarns")]
		public virtual Nullable<double> TotalAttachEarns { get; set; }
		
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("PercentageSign")]
		public virtual string PercentageSign { get; set; }
		
		[AccessColumnSource("NormalDeduction")]
		public virtual Nullable<double> NormalDeduction { get; set; }
		
		[AccessColumnSource("TotalDeductedTD")]
		public virtual Nullable<double> TotalDeductedTD { get; set; }
		
		[AccessColumnSource("AdminCost")]
		public virtual Nullable<double> AdminCost { get; set; }
		
		[AccessColumnSource("OrderEndDate")]
		public virtual Nullable<DateTime> OrderEndDate { get; set; }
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
			// Identifier and parent are not copied. The copy starts with Reference and Instance at
			// 0 and the default Type.
			var entity = new EmployeeAttachmentEntity
			  {
				Priority = this.Priority,
				CourtReference = this.CourtReference,
				OrderIssuedDate = this.OrderIssuedDate,
				AdminCostTD = this.AdminCostTD,
				TotalRequestedAmount = this.TotalRequestedAmount,
				ProtectedEarnings = this.ProtectedEarnings,
				ProtectedEarningsCarriedForward = this.ProtectedEarningsCarriedForward,
				AttachmentCarriedForward = this.AttachmentCarriedForward,
				AttachCFCur = this.AttachCFCur,
				ProtdEarnsCFCur = this.ProtdEarnsCFCur,
				AmtPercCur = this.AmtPercCur,
				ProtdEarnsCur = this.ProtdEarnsCur,
				AmtDednCur = this.AmtDednCur,
				AttachEarnsCur = this.AttachEarnsCur,
				AmtPercHol = this.AmtPercHol,
				ProtdEarnsHol = this.ProtdEarnsHol,
				AmtDednHol = this.AmtDednHol,
				AttachEarnsHol = this.AttachEarnsHol,
				TotalProtdEarns = this.TotalProtdEarns,
				TotalAmtDedn = this.TotalAmtDedn,
				TotalAttachEarns = this.TotalAttachEarns,
				PercentageSign = this.PercentageSign,
				NormalDeduction = this.NormalDeduction,
				TotalDeductedTD = this.TotalDeductedTD,
				AdminCost = this.AdminCost,
				OrderEndDate = this.OrderEndDate,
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

			// All 26 data fields feed the hash, so any amount change gives a new value. The key is
			// left out.
			Entity.Hash(ref hashCode, this.Priority);
			Entity.Hash(ref hashCode, this.CourtReference);
			Entity.Hash(ref hashCode, this.OrderIssuedDate);
			Entity.Hash(ref hashCode, this.AdminCostTD);
			Entity.Hash(ref hashCode, this.TotalRequestedAmount);
			Entity.Hash(ref hashCode, this.ProtectedEarnings);
			Entity.Hash(ref hashCode, this.ProtectedEarningsCarriedForward);
			Entity.Hash(ref hashCode, this.AttachmentCarriedForward);
			Entity.Hash(ref hashCode, this.AttachCFCur);
			Entity.Hash(ref hashCode, this.ProtdEarnsCFCur);
			Entity.Hash(ref hashCode, this.AmtPercCur);
			Entity.Hash(ref hashCode, this.ProtdEarnsCur);
			Entity.Hash(ref hashCode, this.AmtDednCur);
			Entity.Hash(ref hashCode, this.AttachEarnsCur);
			Entity.Hash(ref hashCode, this.AmtPercHol);
			Entity.Hash(ref hashCode, this.ProtdEarnsHol);
			Entity.Hash(ref hashCode, this.AmtDednHol);
			Entity.Hash(ref hashCode, this.AttachEarnsHol);
			Entity.Hash(ref hashCode, this.TotalProtdEarns);
			Entity.Hash(ref hashCode, this.TotalAmtDedn);
			Entity.Hash(ref hashCode, this.TotalAttachEarns);
			Entity.Hash(ref hashCode, this.PercentageSign);
			Entity.Hash(ref hashCode, this.NormalDeduction);
			Entity.Hash(ref hashCode, this.TotalDeductedTD);
			Entity.Hash(ref hashCode, this.AdminCost);
			Entity.Hash(ref hashCode, this.OrderEndDate);

			return hashCode;
		}
	}

	#endregion

    #region Identifier

	/// <summary>
	/// Represents a unique identifier for the "EmployeeAttachment" domain entity.
	/// </summary>
	public class EmployeeAttachmentIdentifier : IParentIdentifier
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

		/// <summary>
		/// Type is stored in the AttachReference column and is part of the key, so the same
		/// Instance can exist once for each Type.
		/// </summary>
		[AccessColumnSource("AttachReference")] 
		public SDK.DomainServices.Interfaces.AttachmentTypes Type { get; set; }

		#endregion
		/// <summary>
		/// This property is the same as Instance.
		/// </summary>
		public int AutoNumber { get { return Instance; } set { Instance = (short)value; } }
	
		#region Cloning logic

		/// <summary>
		/// Creates a new object that is a copy of the current instance.
		/// </summary>
		/// <returns>returns new object</returns>
		public virtual object Clone()
		{
			// Only the three key fields are copied. The ConcurrencyToken is reset to 0.
			return new EmployeeAttachmentIdentifier
			{ 
				Reference = this.Reference,
				Instance = this.Instance,
				Type = this.Type,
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

			SDK.DomainServices.Entity.Hash(ref hashCode, this.Reference);
			SDK.DomainServices.Entity.Hash(ref hashCode, this.Instance);
			SDK.DomainServices.Entity.Hash(ref hashCode, this.Type);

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
			
			var that = obj as EmployeeAttachmentIdentifier;
			if (that == null)
			{
				return false;
			}
	
			// All three key parts must match. Equals and GetHashCode use the same fields in the
			// same order.
			if (this.Reference != that.Reference) return false;
			if (this.Instance != that.Instance) return false;
			if (this.Type != that.Type) return false;
	
			return true;
		}
	}
	#endregion
}
