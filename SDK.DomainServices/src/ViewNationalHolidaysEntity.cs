#pragma warning disable 1591

namespace SDK.DomainServices
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using Interfaces;

	/// <summary>
	/// There is no documentation for this table in the SDK.
	/// </summary>
	/// <remarks>
	/// DomainEntity that is mapped to the view_nationalholidays table.
	/// </remarks>
	[AccessTableSource("view_nationalholidays")]
	[MetadataType(typeof(ViewNationalHolidaysEntityMetadata))]
	public class ViewNationalHolidaysEntity : IDomainEntity
	{
		/// <summary>
		/// Gets or sets the Unique IDentifier object for this entity.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			// The identifier is returned by reference.
			get
			{
				return this.uid;
			}
			set
			{
				// A wrong identifier type throws here; null is accepted.
				this.uid = (ViewNationalHolidaysIdentifier)value;
			}
		}

		/// <summary>
		/// Gets or sets the Parent identifier for this entity.
		/// </summary>
		public virtual SDK.CrossCutting.IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}

			// The value assigned is dropped; the parent stays the company identifier made at
			// construction.
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewNationalHolidaysIdentifier();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether or not the entity has a unique parent
		/// </summary>
		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Gets the System.Type of the Unique IDentifier Type for this Domain Entity		/// </summary>
		public virtual System.Type IdentityType
		{
			get
			{
				return typeof(ViewNationalHolidaysIdentifier);
			}
		}

		/// <summary>
		/// Gets the System.Type of the Parent Identifier for this Domain Entity
		/// </summary>
		public virtual System.Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}

		/// <summary>
		/// Method to validate this Domain Entity.
		/// </summary>
		/// <param name="validationContext">The Validation Context</param>
		/// <returns>A collection of IValidationResults</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// The UID result comes first, and attribute results follow whether or not the UID is
			// null.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", new string[] { "UID" }, this.UID, this.Parent);
			}

			foreach (var r in EntityValidator.Validate(this, validationContext))
			{
				yield return r;
			}
		}

		private ViewNationalHolidaysIdentifier uid = new ViewNationalHolidaysIdentifier();
		
		/// <summary>
		/// No defaults are set, so HolidayDate starts at default(DateTime) and the nullable nation
		/// flags start null.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Initializes a new instance of the ViewNationalHolidaysEntity class.
		/// </summary>
		public ViewNationalHolidaysEntity() : base()
		{
		}
		
		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("HolidayDate")]
		public virtual System.DateTime HolidayDate { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Description")]
		public virtual System.String Description { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("England")]
		public virtual System.Int32? England { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Wales")]
		public virtual System.Int32? Wales { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Scotland")]
		public virtual System.Int32? Scotland { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("NorthernIreland")]
		public virtual System.Int32? NorthernIreland { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Custom")]
		public virtual System.Int32? Custom { get; set; }

		/// <summary>
		/// Create a new instance of the Domain Entity with the same property values.
		/// </summary>
		/// <returns>A clone of the instance.</returns>
		public virtual object Clone()
		{
			// Copies the date, description and the five flag columns; the identifier is not
			// copied.
			return new ViewNationalHolidaysEntity()
			{
				HolidayDate  = this.HolidayDate,
				Description  = this.Description,
				England  = this.England,
				Wales  = this.Wales,
				Scotland  = this.Scotland,
				NorthernIreland  = this.NorthernIreland,
				Custom  = this.Custom
			};
		}
		/// <summary>
		/// Gets a Hashcode of this Domain Entity
		/// </summary>
		/// <returns>An integer hashcode</returns>
		public override int GetHashCode()
		{
			// A null flag and a zero flag may hash differently, so null and 0 rows need not match.
			int hash = 37;
			Entity.Hash(ref hash, this.HolidayDate);
			Entity.Hash(ref hash, this.Description);
			Entity.Hash(ref hash, this.England);
			Entity.Hash(ref hash, this.Wales);
			Entity.Hash(ref hash, this.Scotland);
			Entity.Hash(ref hash, this.NorthernIreland);
			Entity.Hash(ref hash, this.Custom);
			return hash;
		}
	}
}
