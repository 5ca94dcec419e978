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
	/// DomainEntity that is mapped to the view_loananalysis table.
	/// </remarks>
	[AccessTableSource("view_loananalysis")]
	[MetadataType(typeof(ViewLoanAnalysisEntityMetadata))]
	public class ViewLoanAnalysisEntity : IDomainEntity
	{
		/// <summary>
		/// Gets or sets the Unique IDentifier object for this entity.
		/// </summary>
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			// The getter hands back the identifier object itself, so callers that change its
			// fields change this entity's key.
			get
			{
				return this.uid;
			}
			set
			{
				// The cast throws InvalidCastException for any identifier of another type; null
				// passes through and leaves the entity without a key.
				this.uid = (ViewLoanAnalysisIdentifier)value;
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

			// The value assigned is discarded, so the parent stays the company identifier created
			// with the entity; the only effect is to restore a missing uid.
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewLoanAnalysisIdentifier();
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
				// Always true, matching ParentIdentityType, which names CompanyIdentifier as the
				// parent.
				return true;
			}
		}

		/// <summary>
		/// Gets the System.Type of the Unique IDentifier Type for this Domain Entity		/// </summary>
		public virtual System.Type IdentityType
		{
			get
			{
				return typeof(ViewLoanAnalysisIdentifier);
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
			// The UID result is yielded first, before any attribute results, so callers that take
			// the first message see the missing key.
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", new string[] { "UID" }, this.UID, this.Parent);
			}

			// EntityValidator runs even when UID is null, so several results can come back
			// together.
			foreach (var r in EntityValidator.Validate(this, validationContext))
			{
				yield return r;
			}
		}

		private ViewLoanAnalysisIdentifier uid = new ViewLoanAnalysisIdentifier();
		
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Initializes a new instance of the ViewLoanAnalysisEntity class.
		/// </summary>
		public ViewLoanAnalysisEntity() : base()
		{
			// The numeric columns start at zero rather than null, so a new record hashes and
			// compares the same as one read with zeros; the Desc columns stay null.
			this.NumItems = ((System.Int16)(0));
			this.Total1 = ((System.Double)(0));
			this.Total2 = ((System.Double)(0));
			this.Total3 = ((System.Double)(0));
			this.Total4 = ((System.Double)(0));
			this.Total5 = ((System.Double)(0));
			this.Total6 = ((System.Double)(0));
			this.Total7 = ((System.Double)(0));
			this.Total8 = ((System.Double)(0));
			this.Total9 = ((System.Double)(0));
			this.Total10 = ((System.Double)(0));
		}
		
		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("NumItems")]
		public virtual System.Int16? NumItems { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc1")]
		public virtual System.String Desc1 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total1")]
		public virtual System.Double? Total1 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc2")]
		public virtual System.String Desc2 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total2")]
		public virtual System.Double? Total2 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc3")]
		public virtual System.String Desc3 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total3")]
		public virtual System.Double? Total3 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc4")]
		public virtual System.String Desc4 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total4")]
		public virtual System.Double? Total4 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc5")]
		public virtual System.String Desc5 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total5")]
		public virtual System.Double? Total5 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc6")]
		public virtual System.String Desc6 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total6")]
		public virtual System.Double? Total6 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc7")]
		public virtual System.String Desc7 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total7")]
		public virtual System.Double? Total7 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc8")]
		public virtual System.String Desc8 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total8")]
		public virtual System.Double? Total8 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc9")]
		public virtual System.String Desc9 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total9")]
		public virtual System.Double? Total9 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[StringLength(-1, MinimumLength=1, ErrorMessage="")]
		[AccessColumnSource("Desc10")]
		public virtual System.String Desc10 { get; set; }

		/// <summary>
		/// There is no documentation for this column in the SDK.
		/// </summary>
		[AccessColumnSource("Total10")]
		public virtual System.Double? Total10 { get; set; }

		/// <summary>
		/// Create a new instance of the Domain Entity with the same property values.
		/// </summary>
		/// <returns>A clone of the instance.</returns>
		public virtual object Clone()
		{
			// Clone copies only the column values; the new entity gets fresh uid and parent
			// objects, so the copy carries no Reference from this one.
			return new ViewLoanAnalysisEntity()
			{
				NumItems  = this.NumItems,
				Desc1  = this.Desc1,
				Total1  = this.Total1,
				Desc2  = this.Desc2,
				Total2  = this.Total2,
				Desc3  = this.Desc3,
				Total3  = this.Total3,
				Desc4  = this.Desc4,
				Total4  = this.Total4,
				Desc5  = this.Desc5,
				Total5  = this.Total5,
				Desc6  = this.Desc6,
				Total6  = this.Total6,
				Desc7  = this.Desc7,
				Total7  = this.Total7,
				Desc8  = this.Desc8,
				Total8  = this.Total8,
				Desc9  = this.Desc9,
				Total9  = this.Total9,
				Desc10  = this.Desc10,
				Total10  = this.Total10
			};
		}
		/// <summary>
		/// Gets a Hashcode of this Domain Entity
		/// </summary>
		/// <returns>An integer hashcode</returns>
		public override int GetHashCode()
		{
			// The hash covers every column in declaration order but not the UID, so two rows with
			// equal values hash alike whatever their Reference; reordering these calls changes
			// every stored hash.
			int hash = 37;
			Entity.Hash(ref hash, this.NumItems);
			Entity.Hash(ref hash, this.Desc1);
			Entity.Hash(ref hash, this.Total1);
			Entity.Hash(ref hash, this.Desc2);
			Entity.Hash(ref hash, this.Total2);
			Entity.Hash(ref hash, this.Desc3);
			Entity.Hash(ref hash, this.Total3);
			Entity.Hash(ref hash, this.Desc4);
			Entity.Hash(ref hash, this.Total4);
			Entity.Hash(ref hash, this.Desc5);
			Entity.Hash(ref hash, this.Total5);
			Entity.Hash(ref hash, this.Desc6);
			Entity.Hash(ref hash, this.Total6);
			Entity.Hash(ref hash, this.Desc7);
			Entity.Hash(ref hash, this.Total7);
			Entity.Hash(ref hash, this.Desc8);
			Entity.Hash(ref hash, this.Total8);
			Entity.Hash(ref hash, this.Desc9);
			Entity.Hash(ref hash, this.Total9);
			Entity.Hash(ref hash, this.Desc10);
			Entity.Hash(ref hash, this.Total10);
			return hash;
		}
	}
}
