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
	/// DomainEntity that is mapped to the view_loantypes table.
	/// </remarks>
	[AccessTableSource("view_loantypes")]
	[MetadataType(typeof(ViewLoanTypesEntityMetadata))]
	public class ViewLoanTypesEntity : IDomainEntity
	{
		/// <summary>
		/// Gets or sets the Unique IDentifier object for this entity.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			// The getter returns the identifier object itself, so changes made through it reach
			// this entity's key.
			get
			{
				return this.uid;
			}
			set
			{
				// A cast to another identifier type throws InvalidCastException; null is stored as
				// is.
				this.uid = (ViewLoanTypesIdentifier)value;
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

			// The incoming value is discarded; the parent stays the company identifier made at
			// construction, and only a missing uid is replaced.
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewLoanTypesIdentifier();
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
				return typeof(ViewLoanTypesIdentifier);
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
			// The UID result comes before the attribute results, and both can be reported
			// together.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", new string[] { "UID" }, this.UID, this.Parent);
			}

			foreach (var r in EntityValidator.Validate(this, validationContext))
			{
				yield return r;
			}
		}

		private ViewLoanTypesIdentifier uid = new ViewLoanTypesIdentifier();
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Initializes a new instance of the ViewLoanTypesEntity class.
		/// </summary>
		public ViewLoanTypesEntity() : base()
		{
			// Amount, NDR and CustomReportOrder start at zero, while TransferP11D and Description
			// start null.
			this.Amount = ((System.Double)(0));
			this.NDR = ((System.Double)(0));
			this.CustomReportOrder = ((System.Int16)(0));
		}
		
		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Description")]
		public virtual System.String Description { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Amount")]
		public virtual System.Double? Amount { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("NDR")]
		public virtual System.Double? NDR { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("TransferP11D")]
		public virtual System.Int32? TransferP11D { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("CustomReportOrder")]
		public virtual System.Int16? CustomReportOrder { get; set; }

		/// <summary>
		/// Create a new instance of the Domain Entity with the same property values.
		/// </summary>
		/// <returns>A clone of the instance.</returns>
		public virtual object Clone()
		{
			// Only columns are copied; the clone gets a new uid, so its Reference is the default
			// rather than this one's.
			return new ViewLoanTypesEntity()
			{
				Description  = this.Description,
				Amount  = this.Amount,
				NDR  = this.NDR,
				TransferP11D  = this.TransferP11D,
				CustomReportOrder  = this.CustomReportOrder
			};
		}
		/// <summary>
		/// Gets a Hashcode of this Domain Entity
		/// </summary>
		/// <returns>An integer hashcode</returns>
		public override int GetHashCode()
		{
			// UID is left out of the hash, so rows that differ only by Reference hash alike; the
			// call order fixes the value.
			int hash = 37;
			Entity.Hash(ref hash, this.Description);
			Entity.Hash(ref hash, this.Amount);
			Entity.Hash(ref hash, this.NDR);
			Entity.Hash(ref hash, this.TransferP11D);
			Entity.Hash(ref hash, this.CustomReportOrder);
			return hash;
		}
	}
}
