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
	/// DomainEntity that is mapped to the view_minimumwages table.
	/// </remarks>
	[AccessTableSource("view_minimumwages")]
	[MetadataType(typeof(ViewMinimumWagesEntityMetadata))]
	public class ViewMinimumWagesEntity : IDomainEntity
	{
		/// <summary>
		/// Gets or sets the Unique IDentifier object for this entity.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			// The getter returns the identifier object itself, not a copy.
			get
			{
				return this.uid;
			}
			set
			{
				// Any other identifier type makes this cast throw.
				this.uid = (ViewMinimumWagesIdentifier)value;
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

			// The value set is ignored; the company parent made at construction is kept.
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewMinimumWagesIdentifier();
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
				return typeof(ViewMinimumWagesIdentifier);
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
			// A UID result can be reported alongside the attribute results.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", new string[] { "UID" }, this.UID, this.Parent);
			}

			foreach (var r in EntityValidator.Validate(this, validationContext))
			{
				yield return r;
			}
		}

		private ViewMinimumWagesIdentifier uid = new ViewMinimumWagesIdentifier();
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Initializes a new instance of the ViewMinimumWagesEntity class.
		/// </summary>
		public ViewMinimumWagesEntity() : base()
		{
			// The Int16 and Double columns start at zero; the DateTime columns keep
			// default(DateTime) because they are not nullable.
			this.MinimumWageReference = ((System.Int16)(0));
			this.BandFrom = ((System.Int16)(0));
			this.BandTo = ((System.Int16)(0));
			this.Bandwidth = ((System.Int16)(0));
			this.HourlyRate = ((System.Double)(0));
			// SequenceID is nullable but starts at 0, so a new record is not treated as having a
			// null sequence.
			this.SequenceID = ((System.Nullable<System.Int32>)(0));
		}
		
		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("MinimumWageReference")]
		public virtual System.Int16 MinimumWageReference { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("BandFrom")]
		public virtual System.Int16 BandFrom { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("BandTo")]
		public virtual System.Int16 BandTo { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Bandwidth")]
		public virtual System.Int16 Bandwidth { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("HourlyRate")]
		public virtual System.Double HourlyRate { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("EndOfTaxYear")]
		public virtual System.DateTime EndOfTaxYear { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("ValidFrom")]
		public virtual System.DateTime ValidFrom { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("SequenceID")]
		public virtual System.Int32? SequenceID { get; set; }

		/// <summary>
		/// Create a new instance of the Domain Entity with the same property values.
		/// </summary>
		/// <returns>A clone of the instance.</returns>
		public virtual object Clone()
		{
			// Copies columns only; the clone keeps its own newly made identifier.
			return new ViewMinimumWagesEntity()
			{
				MinimumWageReference  = this.MinimumWageReference,
				BandFrom  = this.BandFrom,
				BandTo  = this.BandTo,
				Bandwidth  = this.Bandwidth,
				HourlyRate  = this.HourlyRate,
				EndOfTaxYear  = this.EndOfTaxYear,
				ValidFrom  = this.ValidFrom,
				SequenceID  = this.SequenceID
			};
		}
		/// <summary>
		/// Gets a Hashcode of this Domain Entity
		/// </summary>
		/// <returns>An integer hashcode</returns>
		public override int GetHashCode()
		{
			// The two DateTime columns are part of the hash, so a change to ValidFrom or
			// EndOfTaxYear alone changes the value.
			int hash = 37;
			Entity.Hash(ref hash, this.MinimumWageReference);
			Entity.Hash(ref hash, this.BandFrom);
			Entity.Hash(ref hash, this.BandTo);
			Entity.Hash(ref hash, this.Bandwidth);
			Entity.Hash(ref hash, this.HourlyRate);
			Entity.Hash(ref hash, this.EndOfTaxYear);
			Entity.Hash(ref hash, this.ValidFrom);
			Entity.Hash(ref hash, this.SequenceID);
			return hash;
		}
	}
}
