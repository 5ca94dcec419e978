/*
 * Maps each row of the view_holidayschemes table source onto a domain entity, binding its
 * properties to columns through AccessColumnSource attributes. Each instance gets a
 * ViewHolidaySchemesIdentifier as its UID and a CompanyIdentifier as its parent, both created with
 * the instance. Validate checks that a UID is present and then passes the entity to
 * EntityValidator, yielding results lazily. Clone and GetHashCode work over the column-bound
 * properties only and leave both identifiers out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

#pragma warning disable 1591

namespace SDK.DomainServices
{
	/// <summary>
	/// MetadataType points at ViewHolidaySchemesEntityMetadata, which declares no members, so the
	/// only annotations are the ones on the properties here.
	/// </summary>
	[AccessTableSource("view_holidayschemes")]
	[MetadataType(typeof(ViewHolidaySchemesEntityMetadata))]
	public class ViewHolidaySchemesEntity: SDK.DomainServices.Interfaces.IDomainEntity
	{
		public virtual SDK.CrossCutting.IIdentifier UID
		{
			get
			{
				return uid;
			}
			set
			{
				// The cast throws InvalidCastException for an identifier of any other type, while
				// a null value passes the cast and leaves uid null.
				uid = (ViewHolidaySchemesIdentifier)value;
			}
		}

		/// <summary>
		/// Created per instance, so UID is non-null from construction until a caller assigns null.
		/// </summary>
		ViewHolidaySchemesIdentifier uid = new ViewHolidaySchemesIdentifier();
		/// <summary>
		/// Returned by Parent on every read and created empty with each instance.
		/// </summary>
		CompanyIdentifier parent = new CompanyIdentifier();

		public virtual SDK.CrossCutting.IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			set
			{
				if (null == uid) uid = new ViewHolidaySchemesIdentifier();
			}
		}

		public virtual Boolean HasParent
		{
			// Fixed at true, matching the CompanyIdentifier that Parent returns.
			get { return true; }
		}

		/// <summary>Gets the identity type of the current entity</summary>
		/// <returns>The Type of identity of the current entity</returns>
		public virtual Type IdentityType
		{
			get { return typeof(ViewHolidaySchemesIdentifier); }
		}

		/// <summary>Gets the identity type of the parent entity</summary>
		/// <returns>The identity Type of the parent entity</returns>
		public virtual Type ParentIdentityType
		{
			get { return typeof(CompanyIdentifier); }
		}

		/// <summary>
		/// Runs lazily as an iterator, so nothing is checked until the result is enumerated. A
		/// missing UID adds one result but does not stop the sequence, so the EntityValidator
		/// results still follow it.
		/// </summary>
		public virtual IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			if (UID == null)
			{
				// Passes UID, which is null here, together with Parent as the context for the
				// result.
				yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
			}

			foreach (var result in EntityValidator.Validate(this, validationContext))
				yield return result;
		}

		/// <summary>
		/// Numeric columns start at 0 instead of null, and AccrualMethod starts as Daily.
		/// HolDescription, AccrueMethodText, PatternStartDate and the flag columns stay null.
		/// </summary>
		public ViewHolidaySchemesEntity()
		{

			// HolReference is a non-nullable Int16, so this assignment matches its default of 0.
			HolReference = 0;
			MaxDays = 0;
			MinMths = 0;
			// Gives a non-empty default to the one property that carries a StringLength attribute.
			AccrualMethod = "Daily";
			// This is the tinyint AccrueMethod column, distinct from the AccrualMethod string
			// above.
			AccrueMethod = 0;
			DefaultValue = 0;
			EntitlementPeriod = 0;
			SchemeType = 0;
			AverageWeeks = 0;
			PriorToType = 0;
			SchemeStartDateType = 0;
		}


		// [HolReference], smallint
		[AccessColumnSource("HolReference")]
		public virtual Int16 HolReference { get; set; }

		// [HolDescription], varchar
		[AccessColumnSource("HolDescription")]
		public virtual String HolDescription { get; set; }

		// [MaxDays], float
		[AccessColumnSource("MaxDays")]
		public virtual Double? MaxDays { get; set; }

		// [MinMths], float
		[AccessColumnSource("MinMths")]
		public virtual Double? MinMths { get; set; }

		// [DaysCFFlag], tinyint
		[AccessColumnSource("DaysCFFlag")]
		public virtual Int32? DaysCFFlag { get; set; }

		// [AccrualMethod], varchar
		[AccessColumnSource("AccrualMethod")]
		[StringLength(-1, ErrorMessage = "", MinimumLength = 1)]
		public virtual String AccrualMethod { get; set; }

		// [IncludeStartPrdFlag], tinyint
		[AccessColumnSource("IncludeStartPrdFlag")]
		public virtual Int32? IncludeStartPrdFlag { get; set; }

		// [IncludeCurrentPrdFlag], tinyint
		[AccessColumnSource("IncludeCurrentPrdFlag")]
		public virtual Int32? IncludeCurrentPrdFlag { get; set; }

		// [ShowWarningFlag], tinyint
		[AccessColumnSource("ShowWarningFlag")]
		public virtual Int32? ShowWarningFlag { get; set; }

		// [DaysAdvFlag], tinyint
		[AccessColumnSource("DaysAdvFlag")]
		public virtual Int32? DaysAdvFlag { get; set; }

		// [PatternStartDate], datetime
		[AccessColumnSource("PatternStartDate")]
		public virtual DateTime? PatternStartDate { get; set; }

		// [AccrueMethod], tinyint
		[AccessColumnSource("AccrueMethod")]
		public virtual Int32? AccrueMethod { get; set; }

		// [DefaultValue], float
		[AccessColumnSource("DefaultValue")]
		public virtual Double? DefaultValue { get; set; }

		// [SchemeFundedByEE], bit
		[AccessColumnSource("SchemeFundedByEE")]
		public virtual Int32? SchemeFundedByEE { get; set; }

		// [DeductFromGross], bit
		[AccessColumnSource("DeductFromGross")]
		public virtual Int32? DeductFromGross { get; set; }

		// [IncludeHolidayPay], bit
		[AccessColumnSource("IncludeHolidayPay")]
		public virtual Int32? IncludeHolidayPay { get; set; }

		// [AccrueMethodText], varchar
		[AccessColumnSource("AccrueMethodText")]
		public virtual String AccrueMethodText { get; set; }

		// [PensnFlag], int
		[AccessColumnSource("PensnFlag")]
		public virtual Int32? PensnFlag { get; set; }

		// [AVCFlag], int
		[AccessColumnSource("AVCFlag")]
		public virtual Int32? AVCFlag { get; set; }

		// [APCFlag], int
		[AccessColumnSource("APCFlag")]
		public virtual Int32? APCFlag { get; set; }

		// [AutoenrolmentFlag], int
		[AccessColumnSource("AutoenrolmentFlag")]
		public virtual Int32? AutoenrolmentFlag { get; set; }

		// [CCAEOFlag], int
		[AccessColumnSource("CCAEOFlag")]
		public virtual Int32? CCAEOFlag { get; set; }

		// [CTAEOFlag], int
		[AccessColumnSource("CTAEOFlag")]
		public virtual Int32? CTAEOFlag { get; set; }

		// [OtherAttachFlag], int
		[AccessColumnSource("OtherAttachFlag")]
		public virtual Int32? OtherAttachFlag { get; set; }

		// [IncludeNatHols], int
		[AccessColumnSource("IncludeNatHols")]
		public virtual Int32? IncludeNatHols { get; set; }

		// [EntitlementPeriod], int
		[AccessColumnSource("EntitlementPeriod")]
		public virtual Int32? EntitlementPeriod { get; set; }

		// [SchemeType], int
		[AccessColumnSource("SchemeType")]
		public virtual Int32? SchemeType { get; set; }

		// [AverageWeeks], int
		[AccessColumnSource("AverageWeeks")]
		public virtual Int32? AverageWeeks { get; set; }

		// [PriorToType], int
		[AccessColumnSource("PriorToType")]
		public virtual Int32? PriorToType { get; set; }

		// [SchemeStartDateType], int
		[AccessColumnSource("SchemeStartDateType")]
		public virtual Int32? SchemeStartDateType { get; set; }

		/// <summary>
		/// Copies every column-bound property into a new entity. The clone keeps its own fresh UID
		/// and Parent identifiers instead of this instance's, and the copied strings and nullable
		/// values cannot be changed through the original.
		/// </summary>
		public virtual object Clone()
		{
			return new ViewHolidaySchemesEntity
			{
				HolReference = this.HolReference,
				HolDescription = this.HolDescription,
				MaxDays = this.MaxDays,
				MinMths = this.MinMths,
				DaysCFFlag = this.DaysCFFlag,
				AccrualMethod = this.AccrualMethod,
				IncludeStartPrdFlag = this.IncludeStartPrdFlag,
				IncludeCurrentPrdFlag = this.IncludeCurrentPrdFlag,
				ShowWarningFlag = this.ShowWarningFlag,
				DaysAdvFlag = this.DaysAdvFlag,
				PatternStartDate = this.PatternStartDate,
				AccrueMethod = this.AccrueMethod,
				DefaultValue = this.DefaultValue,
				SchemeFundedByEE = this.SchemeFundedByEE,
				DeductFromGross = this.DeductFromGross,
				IncludeHolidayPay = this.IncludeHolidayPay,
				AccrueMethodText = this.AccrueMethodText,
				PensnFlag = this.PensnFlag,
				AVCFlag = this.AVCFlag,
				APCFlag = this.APCFlag,
				AutoenrolmentFlag = this.AutoenrolmentFlag,
				CCAEOFlag = this.CCAEOFlag,
				CTAEOFlag = this.CTAEOFlag,
				OtherAttachFlag = this.OtherAttachFlag,
				IncludeNatHols = this.IncludeNatHols,
				EntitlementPeriod = this.EntitlementPeriod,
				SchemeType = this.SchemeType,
				AverageWeeks = this.AverageWeeks,
				PriorToType = this.PriorToType,
				SchemeStartDateType = this.SchemeStartDateType
			};
		}

		/// <summary>
		/// Starts from 37 and passes the running value by ref to Entity.Hash once per column-bound
		/// property. The result depends on every column value and on this call order, and the
		/// identifiers are not included.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = 37;

			// A property added to the entity but not listed here leaves the hash blind to that
			// property, even if Clone copies it.
			Entity.Hash(ref hash, this.HolReference);
			Entity.Hash(ref hash, this.HolDescription);
			Entity.Hash(ref hash, this.MaxDays);
			Entity.Hash(ref hash, this.MinMths);
			Entity.Hash(ref hash, this.DaysCFFlag);
			Entity.Hash(ref hash, this.AccrualMethod);
			Entity.Hash(ref hash, this.IncludeStartPrdFlag);
			Entity.Hash(ref hash, this.IncludeCurrentPrdFlag);
			Entity.Hash(ref hash, this.ShowWarningFlag);
			Entity.Hash(ref hash, this.DaysAdvFlag);
			Entity.Hash(ref hash, this.PatternStartDate);
			Entity.Hash(ref hash, this.AccrueMethod);
			Entity.Hash(ref hash, this.DefaultValue);
			Entity.Hash(ref hash, this.SchemeFundedByEE);
			Entity.Hash(ref hash, this.DeductFromGross);
			Entity.Hash(ref hash, this.IncludeHolidayPay);
			Entity.Hash(ref hash, this.AccrueMethodText);
			Entity.Hash(ref hash, this.PensnFlag);
			Entity.Hash(ref hash, this.AVCFlag);
			Entity.Hash(ref hash, this.APCFlag);
			Entity.Hash(ref hash, this.AutoenrolmentFlag);
			Entity.Hash(ref hash, this.CCAEOFlag);
			Entity.Hash(ref hash, this.CTAEOFlag);
			Entity.Hash(ref hash, this.OtherAttachFlag);
			Entity.Hash(ref hash, this.IncludeNatHols);
			Entity.Hash(ref hash, this.EntitlementPeriod);
			Entity.Hash(ref hash, this.SchemeType);
			Entity.Hash(ref hash, this.AverageWeeks);
			Entity.Hash(ref hash, this.PriorToType);
			Entity.Hash(ref hash, this.SchemeStartDateType);

			return hash;
		}
	}
}
