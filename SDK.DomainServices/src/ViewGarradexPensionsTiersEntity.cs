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
	/// DomainEntity that is mapped to the view_nhspensionstiers table.
	/// </remarks>
	[AccessTableSource("view_nhspensionstiers")]
	[MetadataType(typeof(ViewGarradexPensionsTiersEntityMetadata))]
	public class ViewGarradexPensionsTiersEntity : IDomainEntity
	{
		/// <summary>
		/// Gets or sets the Unique IDentifier object for this entity.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			// The identifier object is shared with the caller.
			get
			{
				return this.uid;
			}
			set
			{
				// Only ViewGarradexPensionsTiersIdentifier or null are accepted; other types throw.
				this.uid = (ViewGarradexPensionsTiersIdentifier)value;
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

			// The value is ignored and the parent never changes.
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewGarradexPensionsTiersIdentifier();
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
				return typeof(ViewGarradexPensionsTiersIdentifier);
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
			// The UID result and attribute results can be reported together.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", new string[] { "UID" }, this.UID, this.Parent);
			}

			foreach (var r in EntityValidator.Validate(this, validationContext))
			{
				yield return r;
			}
		}

		private ViewGarradexPensionsTiersIdentifier uid = new ViewGarradexPensionsTiersIdentifier();
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Initializes a new instance of the ViewGarradexPensionsTiersEntity class.
		/// </summary>
		public ViewGarradexPensionsTiersEntity() : base()
		{
			// TierNumber, EmployerContributionRate and MedicalSchoolContributionRate get no
			// explicit default and stay at zero; ValidFrom stays null.
			this.BandFrom = ((System.Double)(0));
			this.BandTo = ((System.Double)(0));
			this.EmployeeContributionRate = ((System.Double)(0));
			// SequenceID is a non-nullable Int32 here, whereas the minimum wage view keeps its
			// SequenceID nullable.
			this.SequenceID = ((System.Int32)(0));
			this.ContributionBasedOn = ((System.Int16)(0));
		}
		
		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("TierNumber")]
		public virtual System.Int32 TierNumber { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("BandFrom")]
		public virtual System.Double BandFrom { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("BandTo")]
		public virtual System.Double BandTo { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("EmployeeContributionRate")]
		public virtual System.Double? EmployeeContributionRate { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("EmployerContributionRate")]
		public virtual System.Double EmployerContributionRate { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("MedicalSchoolContributionRate")]
		public virtual System.Double MedicalSchoolContributionRate { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("ValidFrom")]
		public virtual System.DateTime? ValidFrom { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("SequenceID")]
		public virtual System.Int32 SequenceID { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("ContributionBasedOn")]
		public virtual System.Int16 ContributionBasedOn { get; set; }

		/// <summary>
		/// Create a new instance of the Domain Entity with the same property values.
		/// </summary>
		/// <returns>A clone of the instance.</returns>
		public virtual object Clone()
		{
			// Copies all nine columns but not the identifier.
			return new ViewGarradexPensionsTiersEntity()
			{
				TierNumber  = this.TierNumber,
				BandFrom  = this.BandFrom,
				BandTo  = this.BandTo,
				EmployeeContributionRate  = this.EmployeeContributionRate,
				EmployerContributionRate  = this.EmployerContributionRate,
				MedicalSchoolContributionRate  = this.MedicalSchoolContributionRate,
				ValidFrom  = this.ValidFrom,
				SequenceID  = this.SequenceID,
				ContributionBasedOn  = this.ContributionBasedOn
			};
		}
		/// <summary>
		/// Gets a Hashcode of this Domain Entity
		/// </summary>
		/// <returns>An integer hashcode</returns>
		public override int GetHashCode()
		{
			// The nullable EmployeeContributionRate and ValidFrom are hashed as they stand, so
			// null and zero can hash differently.
			int hash = 37;
			Entity.Hash(ref hash, this.TierNumber);
			Entity.Hash(ref hash, this.BandFrom);
			Entity.Hash(ref hash, this.BandTo);
			Entity.Hash(ref hash, this.EmployeeContributionRate);
			Entity.Hash(ref hash, this.EmployerContributionRate);
			Entity.Hash(ref hash, this.MedicalSchoolContributionRate);
			Entity.Hash(ref hash, this.ValidFrom);
			Entity.Hash(ref hash, this.SequenceID);
			Entity.Hash(ref hash, this.ContributionBasedOn);
			return hash;
		}
	}
}
