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
	/// This is the metadata implementation for the TaxParameterEntity entity;
	/// it specifies validation attributes for the entity's properties.
	/// </summary>
	public class TaxParameterEntityMetadata
	{
	}

	/// <summary>
	/// This is the entity class to represent the TaxParameterEntity entity.
	/// </summary>
	[AccessTableSource("sgtbl_TaxParameters")]
	[MetadataType(typeof(TaxParameterEntityMetadata))]
	public class TaxParameterEntity : IDomainEntity
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the TaxParameterEntity class.
		/// </summary>
		public TaxParameterEntity()
		{
			// The nullable values start at 0 rather than null; EmergencyTaxCode starts as null.
			KCodeRegLim = 0;
			ScottishBRVariance = 0;
			SequenceID = 0;
		}

		#endregion

		#region Properties

		private TaxParameterIdentifier uid = new TaxParameterIdentifier();

		/// <summary>
		/// Gets or sets the value of the UID identifier.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return uid; }
			set { uid = (TaxParameterIdentifier)value; }
		}

		private CompanyIdentifier parent = new CompanyIdentifier();

		/// <summary>
		/// Gets or sets the value of the Parent identifier.
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get { return parent; }
			// The assigned value is never stored; Parent always returns the CompanyIdentifier
			// created with the instance.
			set { if (uid == null) { uid = new TaxParameterIdentifier(); } }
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
			get { return typeof(TaxParameterIdentifier); }
		}

		/// <summary>
		/// Returns the type of the parent identity class.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}
		

		/// <summary>
		/// Gets or sets the value of the KCodeRegLim entity property.
		/// </summary>
		/// <value>The value of the KCodeRegLim entity property.</value>
		[AccessColumnSource("KCodeRegLim")]
		public virtual Nullable<Double> KCodeRegLim
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the EmergencyTaxCode entity property.
		/// </summary>
		/// <value>The value of the EmergencyTaxCode entity property.</value>
		[AccessColumnSource("EmergencyTaxCode")]
		public virtual string EmergencyTaxCode
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the ScottishBRVariance entity property.
		/// </summary>
		/// <value>The value of the ScottishBRVariance entity property.</value>
		[AccessColumnSource("ScottishBRVariance")]
		public virtual Nullable<Double> ScottishBRVariance
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the SequenceID entity property.
		/// </summary>
		/// <value>The value of the SequenceID entity property.</value>
		[AccessColumnSource("SequenceID")]
		public virtual Nullable<int> SequenceID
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
			// No hand-written field checks exist here; apart from UID, all validation comes from
			// EntityValidator.
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			foreach (ValidationResult result in EntityValidator.Validate<TaxParameterEntity>(this, validationContext))
			{
				yield return result;
			}
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// Only the column values are copied. The key dates live on TaxParameterIdentifier and
			// are not carried over, so the clone's UID holds default dates.
			var entity = new TaxParameterEntity()
			{KCodeRegLim = KCodeRegLim, EmergencyTaxCode = EmergencyTaxCode, ScottishBRVariance = ScottishBRVariance, SequenceID = SequenceID,};
			return entity;
		}

		public override int GetHashCode()
		{
			int hashCode = 37;
			// The seed of 37 is mixed with each value in turn, so reordering these calls changes
			// the result.
			Entity.Hash(ref hashCode, KCodeRegLim);
			Entity.Hash(ref hashCode, EmergencyTaxCode);
			Entity.Hash(ref hashCode, ScottishBRVariance);
			Entity.Hash(ref hashCode, SequenceID);
			return hashCode;
		}
		#endregion
	}

  /// <summary>
  /// The key is the pair EndOfTaxYear and ValidFrom, so one tax year can hold several parameter
  /// sets with different start dates.
  /// </summary>
  public class TaxParameterIdentifier : IParentIdentifier
	{
		public String ProjectionType { get; set; }
		public Int32 ConcurrencyToken { get; set; }
		[AccessColumnSource("EndOfTaxYear")]
		public DateTime EndOfTaxYear { get; set; }
		[AccessColumnSource("ValidFrom")]
		public DateTime ValidFrom { get; set; }
		/// <summary>
		/// Always -1, and assignments are discarded, because the key is made of dates rather than a
		/// number.
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }

		#region ICloneable Members

		public virtual object Clone()
		{
			var toRet = new TaxParameterIdentifier();
			toRet.EndOfTaxYear = EndOfTaxYear;
			toRet.ValidFrom = ValidFrom;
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
			// Both key dates feed the hash, matching the two comparisons in Equals.
			Entity.Hash(ref hashCode, EndOfTaxYear);
			Entity.Hash(ref hashCode, ValidFrom);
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
			TaxParameterIdentifier toCompare = obj as TaxParameterIdentifier;
			if (toCompare == null)
			{
				return false;
			}
			// DateTime equality compares ticks only, so two values with the same instant but a
			// different Kind count as equal.
			if (this.EndOfTaxYear != toCompare.EndOfTaxYear)
			{
				return false;
			}
			// Both dates must match; the same EndOfTaxYear with a different ValidFrom is a
			// different key.
			if (this.ValidFrom != toCompare.ValidFrom)
			{
				return false;
			}
			return true;
		}
		#endregion
	}
}
