/*
 * Maps one row of the view_nlinksettings view onto an entity whose properties are bound to columns
 * through AccessColumnSource attributes. Each instance is built with its own
 * ViewNLinkSettingsIdentifier as UID and a CompanyIdentifier as parent. Validate checks that a UID
 * is present and then hands the entity to EntityValidator. Clone and GetHashCode both walk the
 * same eighteen column properties, which are mostly nullable ints next to a few string codes.
 */
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
	/// <summary>
	/// MetadataType on the entity points here, but the class declares no members, so it adds no
	/// annotations beyond those on the entity's own properties.
	/// </summary>
	public class ViewNLinkSettingsEntityMetadata
	{
	}

	/// <summary>
	/// Provides the projection of the view_nlinksettings view, declaring all persistent fields and
	/// basic methods. This class is intended for data conveyance, i.e. it does not
	/// provide any behavior beyond data assignment and retrieval for its public members.
	/// </summary>
	[AccessTableSource(@"view_nlinksettings")]
	[MetadataType(typeof(ViewNLinkSettingsEntityMetadata))]
	public class ViewNLinkSettingsEntity : IDomainEntity
	{
		/// <summary>
		/// The setter casts, so assigning null stores null, which Validate then reports, while an
		/// identifier of any other IIdentifier type throws InvalidCastException.
		/// </summary>
		public virtual IIdentifier UID
		{
			get
			{
				return this.uid;
			}
			set
			{
				this.uid = (ViewNLinkSettingsIdentifier)value;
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
					this.uid = new ViewNLinkSettingsIdentifier();
				}
			}
		}

		/// <summary>
		/// Always true, paired with ParentIdentityType, so every row of this view counts as
		/// belonging to a company.
		/// </summary>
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
				return typeof(ViewNLinkSettingsIdentifier);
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
		/// Runs lazily as an iterator, so nothing is checked until the result is enumerated. A
		/// missing UID is yielded first, but the EntityValidator results are still produced
		/// afterwards rather than stopping at that error.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (this.UID == null)
			{
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}
			foreach (ValidationResult validationResult in EntityValidator.Validate<ViewNLinkSettingsEntity>(this, validationContext))
			{
				yield return validationResult;
			}
		}

		/// <summary>
		/// Only these three reference columns start at 0. The remaining nullable columns start as
		/// null, and so do all the strings.
		/// </summary>
		public ViewNLinkSettingsEntity()
		{
			this.DepartmentRef = new int?(0);
			this.CostCentreReference = new int?(0);
			this.CategoryIndex = new short?(0);
		}

		/// <summary>
		/// Category is the only property in this entity with a StringLength attribute. NominalCode,
		/// CostCentre and Department have none.
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
		[AccessColumnSource("Category")]
		public virtual string Category { get; set; }

		[AccessColumnSource("bGlobal")]
		public virtual int? BGlobal { get; set; }

		[AccessColumnSource("bBalanceSheet")]
		public virtual int? BBalanceSheet { get; set; }

		[AccessColumnSource("bProfitLoss")]
		public virtual int? BProfitLoss { get; set; }

		[AccessColumnSource("bDepartmental")]
		public virtual int? BDepartmental { get; set; }

		[AccessColumnSource("NominalCode")]
		public virtual string NominalCode { get; set; }

		[AccessColumnSource("CostCentre")]
		public virtual string CostCentre { get; set; }

		[AccessColumnSource("Department")]
		public virtual string Department { get; set; }

		[AccessColumnSource("DepartmentRef")]
		public virtual int? DepartmentRef { get; set; }

		[AccessColumnSource("bPayment")]
		public virtual int? BPayment { get; set; }

		[AccessColumnSource("bDeduction")]
		public virtual int? BDeduction { get; set; }

		[AccessColumnSource("bCostCentre")]
		public virtual int? BCostCentre { get; set; }

		[AccessColumnSource("bPension")]
		public virtual int? BPension { get; set; }

		[AccessColumnSource("CostCentreReference")]
		public virtual int? CostCentreReference { get; set; }

		[AccessColumnSource("CategoryIndex")]
		public virtual short? CategoryIndex { get; set; }

		[AccessColumnSource("bErsNI")]
		public virtual int? BErsNI { get; set; }

		[AccessColumnSource("bLoan")]
		public virtual int? BLoan { get; set; }

		[AccessColumnSource("bAttachment")]
		public virtual int? BAttachment { get; set; }

		/// <summary>
		/// Copies the eighteen column values only. The copy gets fresh uid and parent objects from
		/// the field initialisers, and since every copied value is a string or a value type, the
		/// two instances share no mutable state.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewNLinkSettingsEntity
			{
				Category = this.Category,
				BGlobal = this.BGlobal,
				BBalanceSheet = this.BBalanceSheet,
				BProfitLoss = this.BProfitLoss,
				BDepartmental = this.BDepartmental,
				NominalCode = this.NominalCode,
				CostCentre = this.CostCentre,
				Department = this.Department,
				DepartmentRef = this.DepartmentRef,
				BPayment = this.BPayment,
				BDeduction = this.BDeduction,
				BCostCentre = this.BCostCentre,
				BPension = this.BPension,
				CostCentreReference = this.CostCentreReference,
				CategoryIndex = this.CategoryIndex,
				BErsNI = this.BErsNI,
				BLoan = this.BLoan,
				BAttachment = this.BAttachment
			};
		}

		/// <summary>
		/// Starts from 37 and folds in the columns in the same order as Clone. UID and Parent are
		/// not included, so two entities with equal column values hash the same.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;
			Entity.Hash(ref hash, this.Category);
			Entity.Hash(ref hash, this.BGlobal);
			Entity.Hash(ref hash, this.BBalanceSheet);
			Entity.Hash(ref hash, this.BProfitLoss);
			Entity.Hash(ref hash, this.BDepartmental);
			Entity.Hash(ref hash, this.NominalCode);
			Entity.Hash(ref hash, this.CostCentre);
			Entity.Hash(ref hash, this.Department);
			Entity.Hash(ref hash, this.DepartmentRef);
			Entity.Hash(ref hash, this.BPayment);
			Entity.Hash(ref hash, this.BDeduction);
			Entity.Hash(ref hash, this.BCostCentre);
			Entity.Hash(ref hash, this.BPension);
			Entity.Hash(ref hash, this.CostCentreReference);
			Entity.Hash(ref hash, this.CategoryIndex);
			Entity.Hash(ref hash, this.BErsNI);
			Entity.Hash(ref hash, this.BLoan);
			Entity.Hash(ref hash, this.BAttachment);
			return hash;
		}

		/// <summary>
		/// Created with the entity, so UID is non-null unless it is explicitly set to null.
		/// </summary>
		private ViewNLinkSettingsIdentifier uid = new ViewNLinkSettingsIdentifier();

		/// <summary>
		/// Returned by the Parent getter.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();
	}
}
