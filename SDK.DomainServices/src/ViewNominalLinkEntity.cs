/*
 * Maps one row of the view_nominallink view onto an entity whose twelve properties are bound to
 * columns by AccessColumnSource attributes. Each instance carries a ViewNominalLinkIdentifier as
 * UID and a CompanyIdentifier as parent, both created with the object. Validate reports a missing
 * UID before yielding EntityValidator's results. Clone and GetHashCode use the same twelve columns
 * in the same order.
 */
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	/// <summary>
	/// Referenced by MetadataType on the entity but declares no members, so it contributes no extra
	/// annotations.
	/// </summary>
	public class ViewNominalLinkEntityMetadata
	{
	}

	/// <summary>
	/// Provides the projection of the view_nominallink view, declaring all persistent fields and
	/// basic methods. This class is intended for data conveyance, i.e. it does not
	/// provide any behavior beyond data assignment and retrieval for its public members.
	/// </summary>
	[AccessTableSource(@"view_nominallink")]
	[MetadataType(typeof(ViewNominalLinkEntityMetadata))]
	public class ViewNominalLinkEntity : IDomainEntity
	{
		/// <summary>
		/// Casting here means null is stored as null, while an identifier of another type throws
		/// InvalidCastException.
		/// </summary>
		public virtual IIdentifier UID
		{
			get
			{
				return this.uid;
			}
			set
			{
				this.uid = (ViewNominalLinkIdentifier)value;
			}
		}

		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				if (this.uid == null)
				{
					this.uid = new ViewNominalLinkIdentifier();
				}
			}
		}

		public virtual bool HasParent
		{
			get
			{
				return true;
			}
		}

		public virtual Type IdentityType
		{
			get
			{
				return typeof(ViewNominalLinkIdentifier);
			}
		}

		public virtual Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}

		/// <summary>
		/// Lazy iterator: a null UID yields one result first, and the EntityValidator results still
		/// follow it.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			foreach (ValidationResult validationResult in EntityValidator.Validate<ViewNominalLinkEntity>(this, validationContext))
			{
				yield return validationResult;
			}
		}

		/// <summary>
		/// Amount and five numeric columns start at zero instead of null. TranDate and the strings
		/// stay null.
		/// </summary>
		public ViewNominalLinkEntity()
		{
			this.Amount = new double?(0.0);
			this.TranType = new short?(0);
			this.Source = new short?(0);
			this.VatMonth = new short?(0);
			this.PosterAccessLevel = new short?(0);
			this.EeRef = new int?(0);
		}

		[AccessColumnSource("NominalCode")]
		public virtual string NominalCode { get; set; }

		/// <summary>
		/// CostCentre, Dept, Narrative and ReferenceNo carry StringLength attributes, while
		/// NominalCode has none.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("CostCentre")]
		public virtual string CostCentre { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Dept")]
		public virtual string Dept { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Narrative")]
		public virtual string Narrative { get; set; }

		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("ReferenceNo")]
		public virtual string ReferenceNo { get; set; }

		[AccessColumnSource("Amount")]
		public virtual double? Amount { get; set; }

		[AccessColumnSource("TranDate")]
		public virtual DateTime? TranDate { get; set; }

		[AccessColumnSource("TranType")]
		public virtual short? TranType { get; set; }

		[AccessColumnSource("Source")]
		public virtual short? Source { get; set; }

		[AccessColumnSource("VatMonth")]
		public virtual short? VatMonth { get; set; }

		[AccessColumnSource("PosterAccessLevel")]
		public virtual short? PosterAccessLevel { get; set; }

		[AccessColumnSource("EeRef")]
		public virtual int? EeRef { get; set; }

		/// <summary>
		/// Copies column values only. The copy gets its own uid and parent from the field
		/// initialisers rather than sharing this instance's.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewNominalLinkEntity
			{
				NominalCode = this.NominalCode,
				CostCentre = this.CostCentre,
				Dept = this.Dept,
				Narrative = this.Narrative,
				ReferenceNo = this.ReferenceNo,
				Amount = this.Amount,
				TranDate = this.TranDate,
				TranType = this.TranType,
				Source = this.Source,
				VatMonth = this.VatMonth,
				PosterAccessLevel = this.PosterAccessLevel,
				EeRef = this.EeRef
			};
		}

		/// <summary>
		/// Seeded with 37 and fed each column in Clone's order. Identity and parent are excluded,
		/// so equal column values give equal hashes.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, this.NominalCode);
			Entity.Hash(ref hash, this.CostCentre);
			Entity.Hash(ref hash, this.Dept);
			Entity.Hash(ref hash, this.Narrative);
			Entity.Hash(ref hash, this.ReferenceNo);
			Entity.Hash(ref hash, this.Amount);
			Entity.Hash(ref hash, this.TranDate);
			Entity.Hash(ref hash, this.TranType);
			Entity.Hash(ref hash, this.Source);
			Entity.Hash(ref hash, this.VatMonth);
			Entity.Hash(ref hash, this.PosterAccessLevel);
			Entity.Hash(ref hash, this.EeRef);
			return hash;
		}

		/// <summary>
		/// Initialised here so that a new entity passes the UID check in Validate.
		/// </summary>
		private ViewNominalLinkIdentifier uid = new ViewNominalLinkIdentifier();

		private CompanyIdentifier parent = new CompanyIdentifier();
	}
}
