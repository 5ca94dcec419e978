using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using System.Collections.Generic;

namespace SDK.DomainServices
{
	/// <summary>
	/// This is the metadata implementation for the TaxCodeHistoryEntity entity;
	/// it specifies validation attributes for the entity's properties.
	/// </summary>
	public class TaxCodeHistoryEntityMetadata
	{
	}

	/// <summary>
	/// This is the entity class to represent the TaxCodeHistoryEntity entity.
	/// </summary>
	[AccessTableSource("sgtbl_TaxCodeHistory")]
	[MetadataType(typeof(TaxCodeHistoryEntityMetadata))]
	public class TaxCodeHistoryEntity : IDomainEntity, IDomainEntityAccessLevel
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the TaxCodeHistoryEntity class.
		/// </summary>
		public TaxCodeHistoryEntity()
		{
			// This is the only field given a default; TaxCodeDate and TaxCode start as null.
			Wk1BasisFlag = false;
		}

		#endregion

		#region Properties

		private TaxCodeHistoryIdentifier uid = new TaxCodeHistoryIdentifier();

		/// <summary>
		/// Gets or sets the value of the UID identifier.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return uid; }
			set { uid = (TaxCodeHistoryIdentifier)value; }
		}

		/// <summary>
		/// Unlike the company-level entities, a tax code history row is owned by an employee.
		/// </summary>
		private EmployeeIdentifier parent = new EmployeeIdentifier();

		/// <summary>
		/// Gets or sets the value of the Parent identifier.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return parent; }
			// A given employee is kept as the parent; the database load sets it from the
			// Reference column.
			set { if (uid == null) { uid = new TaxCodeHistoryIdentifier(); } if (value != null) { parent = (EmployeeIdentifier)value; } }
		}

		/// <summary>
		/// Gets a value indicating whether this entity is defined at the parent entity, i.e. the owner of the collection.
		/// </summary>
		public virtual bool HasParent
		{
			get{ return true; }
		}

		/// <summary>
		/// Returns the type of the identity class.
		/// </summary>
		public virtual Type IdentityType
		{
			get { return typeof(TaxCodeHistoryIdentifier); }
		}

		/// <summary>
		/// Returns the type of the parent identity class.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get { return typeof(EmployeeIdentifier); }
		}

    /// <summary>
    /// Gets or sets the access level of this entity.
    /// </summary>
    /// <value>The access level.</value>
    public virtual Nullable<short> AccessLevel { get; set; }

		/// <summary>
		/// Gets or sets the value of the PaymentPeriod entity property.
		/// </summary>
		/// <value>The value of the PaymentPeriod entity property.</value>
		public virtual EmployeePaymentPeriod PaymentPeriod
		{ get; set; }

		/// <summary>
		/// Gets or sets the value of the TaxCodeDate entity property.
		/// </summary>
		/// <value>The value of the TaxCodeDate entity property.</value>
		[AccessColumnSource("TaxCodeDate")]
		public virtual Nullable<DateTime> TaxCodeDate
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the TaxCode entity property.
		/// </summary>
		/// <value>The value of the TaxCode entity property.</value>
		[AccessColumnSource("TaxCode")]
		[StringLength(8, MinimumLength = -1, ErrorMessage = "")]
		public virtual string TaxCode
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the Wk1BasisFlag entity property.
		/// </summary>
		/// <value>The value of the Wk1BasisFlag entity property.</value>
		[AccessColumnSource("Wk1BasisFlag")]
		public virtual bool Wk1BasisFlag
		{ get; set; }

		#endregion

		#region Validation

		/// <summary>
		/// Validates the entity's properties.
		/// </summary>
		/// <param name="validationContext">The context that decides which properties are validated.</param>
		/// <returns>The validation failures found.</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			// TaxCode is optional: null or empty passes, and only a value over 8 characters is
			// reported.
			if (validationContext.ShouldValidate("TaxCode") && !string.IsNullOrEmpty(TaxCode) && TaxCode.Length > 8)
			{
				yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 8), "TaxCode", UID, Parent);
			}
			foreach (ValidationResult result in EntityValidator.Validate<TaxCodeHistoryEntity>(this, validationContext))
			{
				yield return result;
			}
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// Only the three column values are copied; AccessLevel, PaymentPeriod and UID keep
			// their defaults in the clone.
			var entity = new TaxCodeHistoryEntity()
			{TaxCodeDate = TaxCodeDate, TaxCode = TaxCode, Wk1BasisFlag = Wk1BasisFlag,};
			return entity;
		}

		public override int GetHashCode()
		{
			// AccessLevel and PaymentPeriod are not part of the hash, so rows that differ only in
			// them hash the same.
			int hashCode = 37;
			Entity.Hash(ref hashCode, TaxCodeDate);
			Entity.Hash(ref hashCode, TaxCode);
			Entity.Hash(ref hashCode, Wk1BasisFlag);
			return hashCode;
		}
		#endregion
	}

  public class TaxCodeHistoryIdentifier : IParentIdentifier
	{
		public String ProjectionType { get; set; }
		public Int32 ConcurrencyToken { get; set; }
		[AccessColumnSource("ID")]
		public Int32 ID { get; set; }
		/// <summary>
		/// AutoNumber is an alias for ID. Assigning it changes the key, and with it the hash and
		/// equality.
		/// </summary>
		public Int32 AutoNumber { get { return this.ID; ;} set { this.ID = value;} }

		#region ICloneable Members

		public virtual object Clone()
		{
			var toRet = new TaxCodeHistoryIdentifier();
			toRet.ID = ID;
			return toRet;
		}

		#endregion
		
		#region Equality / Hashcode overrides

		/// <summary>
		/// Return a hashcode for this instance.
		/// </summary>
		/// <returns>A hashcode.</returns>
		public override int GetHashCode()
		{
			int hashCode = 37;
			// The hash uses only ID, matching Equals.
			Entity.Hash(ref hashCode, ID);
			return hashCode;
		}
		
		/// <summary>
		/// Helper method for determining a hashcode on one of this object's properties.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		private int Hash(object obj)
		{
			if (obj == null)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Overriden equality comparison based on the key properties of this object.
		/// </summary>
		/// <param name="obj">The object to compare to this instance.</param>
		/// <returns>True if the objects are considered to be equal.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			TaxCodeHistoryIdentifier toCompare = obj as TaxCodeHistoryIdentifier;
			if (toCompare == null)
			{
				return false;
			}
			// Equality rests on ID alone.
			if (this.ID != toCompare.ID)
			{
				return false;
			}
			return true;
		}
		#endregion
	}
}
