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
	/// This is the metadata implementation for the TaxBandEntity entity;
	/// it specifies validation attributes for the entity's properties.
	/// </summary>
	public class TaxBandEntityMetadata
	{
	}

	/// <summary>
	/// This is the entity class to represent the TaxBandEntity entity.
	/// </summary>
	[AccessTableSource("sgtbl_TaxBand")]
	[MetadataType(typeof(TaxBandEntityMetadata))]
	public class TaxBandEntity : IDomainEntity
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the TaxBandEntity class.
		/// </summary>
		public TaxBandEntity()
		{
			// The nullable range bounds and SequenceID start at 0 rather than null, so a new band
			// reads as the range 0 to 0.
			BandFrom = 0;
			BandTo = 0;
			// TaxBandId is stored in the column named "TaxBand", not in a column with the
			// property's own name.
			TaxBandId = 0;
			Perc = 0;
			BRBandFlag = false;
			SequenceID = 0;
			// A new band applies to no region until at least one of these four flags is set.
			England = false;
			Wales = false;
			Scotland = false;
			NorthernIreland = false;
		}

		#endregion

		#region Properties

		private TaxBandIdentifier uid = new TaxBandIdentifier();

		/// <summary>
		/// Gets or sets the value of the UID identifier.
		/// </summary>
		public virtual IIdentifier UID
		{
			get { return uid; }
			set { uid = (TaxBandIdentifier)value; }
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
			set { if (uid == null) { uid = new TaxBandIdentifier(); } }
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
			get { return typeof(TaxBandIdentifier); }
		}

		/// <summary>
		/// Returns the type of the parent identity class.
		/// </summary>
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}
		

		/// <summary>
		/// Gets or sets the value of the BandFrom entity property.
		/// </summary>
		/// <value>The value of the BandFrom entity property.</value>
		[AccessColumnSource("BandFrom")]
		public virtual Nullable<Double> BandFrom
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the BandTo entity property.
		/// </summary>
		/// <value>The value of the BandTo entity property.</value>
		[AccessColumnSource("BandTo")]
		public virtual Nullable<Double> BandTo
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the TaxBand entity property.
		/// </summary>
		/// <value>The value of the TaxBand entity property.</value>
		[AccessColumnSource("TaxBand")]
		public virtual Double TaxBandId
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the Perc entity property.
		/// </summary>
		/// <value>The value of the Perc entity property.</value>
		[AccessColumnSource("Perc")]
		public virtual double Perc
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the BRBandFlag entity property.
		/// </summary>
		/// <value>The value of the BRBandFlag entity property.</value>
		[AccessColumnSource("BRBandFlag")]
		public virtual bool BRBandFlag
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the EndOfTaxYear entity property.
		/// </summary>
		/// <value>The value of the EndOfTaxYear entity property.</value>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual DateTime EndOfTaxYear
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the ValidFrom entity property.
		/// </summary>
		/// <value>The value of the ValidFrom entity property.</value>
		[AccessColumnSource("ValidFrom")]
		public virtual Nullable<DateTime> ValidFrom
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the SequenceID entity property.
		/// </summary>
		/// <value>The value of the SequenceID entity property.</value>
		[AccessColumnSource("SequenceID")]
		public virtual Nullable<int> SequenceID
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the England entity property.
		/// </summary>
		/// <value>The value of the England entity property.</value>
		[AccessColumnSource("England")]
		public virtual bool England
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the Wales entity property.
		/// </summary>
		/// <value>The value of the Wales entity property.</value>
		[AccessColumnSource("Wales")]
		public virtual bool Wales
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the Scotland entity property.
		/// </summary>
		/// <value>The value of the Scotland entity property.</value>
		[AccessColumnSource("Scotland")]
		public virtual bool Scotland
		{ get; set; }
		/// <summary>
		/// Gets or sets the value of the NorthernIreland entity property.
		/// </summary>
		/// <value>The value of the NorthernIreland entity property.</value>
		[AccessColumnSource("NorthernIreland")]
		public virtual bool NorthernIreland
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
			// No hand-written field checks exist for bands; apart from UID, all validation comes
			// from EntityValidator.
			if (UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			}
			foreach (ValidationResult result in EntityValidator.Validate<TaxBandEntity>(this, validationContext))
			{
				yield return result;
			}
		}

		#endregion

		#region ICloneable Members

		public virtual object Clone()
		{
			// EndOfTaxYear and ValidFrom are copied as values; UID is not, so the clone keeps a
			// new TaxBandIdentifier.
			var entity = new TaxBandEntity()
			{BandFrom = BandFrom, BandTo = BandTo, TaxBandId = TaxBandId, Perc = Perc, BRBandFlag = BRBandFlag, EndOfTaxYear = EndOfTaxYear, ValidFrom = ValidFrom, SequenceID = SequenceID, England = England, Wales = Wales, Scotland = Scotland, NorthernIreland = NorthernIreland,};
			return entity;
		}

		public override int GetHashCode()
		{
			int hashCode = 37;
			// Nullable fields are hashed as they stand, so a null BandFrom and a BandFrom of 0 can
			// hash differently.
			Entity.Hash(ref hashCode, BandFrom);
			Entity.Hash(ref hashCode, BandTo);
			Entity.Hash(ref hashCode, TaxBandId);
			Entity.Hash(ref hashCode, Perc);
			Entity.Hash(ref hashCode, BRBandFlag);
			Entity.Hash(ref hashCode, EndOfTaxYear);
			Entity.Hash(ref hashCode, ValidFrom);
			Entity.Hash(ref hashCode, SequenceID);
			Entity.Hash(ref hashCode, England);
			Entity.Hash(ref hashCode, Wales);
			Entity.Hash(ref hashCode, Scotland);
			Entity.Hash(ref hashCode, NorthernIreland);
			return hashCode;
		}
		#endregion
	}

  /// <summary>
  /// The band key is a 16-bit TaxBandReference, which is a different field from TaxBandId.
  /// </summary>
  public class TaxBandIdentifier : IParentIdentifier
	{
		public String ProjectionType { get; set; }
		public Int32 ConcurrencyToken { get; set; }
		[AccessColumnSource("TaxBandReference")]
		public Int16 TaxBandReference { get; set; }
		public Int32 AutoNumber { get { return -1; } set { } }

		#region ICloneable Members

		public virtual object Clone()
		{
			var toRet = new TaxBandIdentifier();
			toRet.TaxBandReference = TaxBandReference;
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
			// The hash uses only TaxBandReference, matching Equals.
			Entity.Hash(ref hashCode, TaxBandReference);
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
			TaxBandIdentifier toCompare = obj as TaxBandIdentifier;
			if (toCompare == null)
			{
				return false;
			}
			// Equality rests on TaxBandReference alone.
			if (this.TaxBandReference != toCompare.TaxBandReference)
			{
				return false;
			}
			return true;
		}
		#endregion
	}
}
