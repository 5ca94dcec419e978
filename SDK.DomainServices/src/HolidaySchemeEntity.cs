/*
 * Each HolidaySchemeEntity is one row of sgtbl_HolidayScheme, and the AccessColumnSource
 * attributes tie each property to its column. The constructor fills in starting values. Clone
 * copies the column values into a new instance, and that instance's field initializers give it its
 * own identifier and company parent. Validate yields results lazily: the UID check comes first,
 * then the two AverageWeeks bounds, then whatever EntityValidator reports. GetHashCode starts from
 * 37 and folds each column into the hash through Entity.Hash.
 */
namespace SDK.DomainServices
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel.DataAnnotations;
  using System.Security.Cryptography;

  using SDK.DomainServices.Interfaces;
  using SDK.CrossCutting;
  using SDK.DomainServices;


	[AccessTableSource("sgtbl_HolidayScheme")]
	[MetadataType(typeof(HolidaySchemeEntityMetadata))]
	public class HolidaySchemeEntity : IDomainEntity
  {
    /// <summary>
    /// Because of this initializer, a new scheme already has a UID, so Validate's null check fails
    /// only after UID has been set to null on purpose.
    /// </summary>
    private HolidaySchemeIdentifier uid = new HolidaySchemeIdentifier();
    /// <summary>
    /// The Parent setter never replaces this object, so every scheme keeps the CompanyIdentifier it
    /// was built with, and HasParent is always true.
    /// </summary>
    private CompanyIdentifier parent = new CompanyIdentifier();

    /// <summary>
    /// Assigning null works, because casting null gives null, and leaves uid empty. Any identifier
    /// that is not a HolidaySchemeIdentifier throws InvalidCastException.
    /// </summary>
    public virtual IIdentifier UID { get { return uid; } set { uid = (HolidaySchemeIdentifier)value; } }

    /// <summary>
    /// The setter ignores its value and only recreates a missing uid, so assigning any parent, even
    /// null, puts back a UID that was cleared.
    /// </summary>
    public virtual IParentIdentifier Parent { get { return parent; } set { if (uid == null) { uid = new HolidaySchemeIdentifier(); } } }

    public virtual bool HasParent { get { return true; } }
    
    public virtual Type IdentityType { get { return typeof(HolidaySchemeIdentifier); } }

    public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }

    /// <summary>
    /// The nullable numbers MaximumDays, MinimumMonths and DefaultValue start at 0 rather than
    /// null, while Description, AccrueMethodText and PatternStartDate are left null.
    /// </summary>
    public HolidaySchemeEntity()
    {
      // set default values
      MaximumDays = (double)0;
      MinimumMonths = (double)0;
      AllowDaysBroughtForwardFromPreviousYear = (bool)false;
      // Enum defaults are cast from raw numbers, so renumbering AccrualMethod, AccrueMethod,
      // SchemeFundedBy, EntitlementPeriod, SchemeType, WeeksPriorTo or SchemeStartDateType changes
      // what a new scheme starts with.
      EntitlementAccrual = (AccrualMethod)1;
      IncludeStartingPeriod = (bool)false;
      IncludeCurrentPeriod = (bool)false;
      // This is the only flag that starts as true; the other explicit false assignments just
      // restate the default bool value.
      ShowExcessHolidayWarning = (bool)true;
      AllowDaysAdvancedFromNextYear = (bool)false;
      // HolidayFundAccrual, SchemeType, PriorToType and SchemeStartDateType start at 0, while
      // EntitlementAccrual, SchemeFundedBy and EntitlementPeriod start at 1.
      HolidayFundAccrual = (AccrueMethod)0;
      DefaultValue = (double)0;
      SchemeFundedBy = (SchemeFundedBy)1;
      DeductFromGross = (bool)false;
      IncludeHolidayPay = (bool)false;
      IncludeNationalHolidays = (bool)false;
      EntitlementPeriod = (EntitlementPeriod)1;
      SchemeType = (SchemeType)0;
      // A default of 12 averaging weeks lies inside the allowed 0 to 52 range.
      AverageWeeks = (int)12;
      PriorToType = (WeeksPriorTo)0;
      SchemeStartDateType = (SchemeStartDateType)0;
      // AutoEnrolmentFlag and the Include...InGross flags get no explicit default and start false.
      APCFlag = (bool)false;
    }
    
    // Properties with attributes
    [AccessColumnSource("HolDescription")]
    public virtual string Description { get; set; }

    /// <summary>
    /// Several property names differ from their column names, for example MaximumDays maps to
    /// MaxDays, so the attribute, not the property name, decides the stored column.
    /// </summary>
    [AccessColumnSource("MaxDays")]
    public virtual double? MaximumDays { get; set; }

    [AccessColumnSource("MinMths")]
    public virtual double? MinimumMonths { get; set; }

    [AccessColumnSource("DaysCFFlag")]
    public virtual bool AllowDaysBroughtForwardFromPreviousYear { get; set; }

    [AccessColumnSource("AccrualMethod")]
    public virtual AccrualMethod EntitlementAccrual { get; set; }

    [AccessColumnSource("IncludeStartPrdFlag")]
    public virtual bool IncludeStartingPeriod { get; set; }

    [AccessColumnSource("IncludeCurrentPrdFlag")]
    public virtual bool IncludeCurrentPeriod { get; set; }

    [AccessColumnSource("ShowWarningFlag")]
    public virtual bool ShowExcessHolidayWarning { get; set; }

    [AccessColumnSource("DaysAdvFlag")]
    public virtual bool AllowDaysAdvancedFromNextYear { get; set; }

    /// <summary>
    /// No default is set here, so a new scheme has a null PatternStartDate until a caller assigns
    /// one.
    /// </summary>
    [AccessColumnSource("PatternStartDate")]
    public virtual DateTime? PatternStartDate { get; set; }

    [AccessColumnSource("AccrueMethod")]
    public virtual AccrueMethod HolidayFundAccrual { get; set; }

    [AccessColumnSource("DefaultValue")]
    public virtual double? DefaultValue { get; set; }

    /// <summary>
    /// The column is named SchemeFundedByEE while the property holds the SchemeFundedBy enum, so
    /// renaming either needs the attribute kept in step.
    /// </summary>
    [AccessColumnSource("SchemeFundedByEE")]
    public virtual SchemeFundedBy SchemeFundedBy { get; set; }

    [AccessColumnSource("DeductFromGross")]
    public virtual bool DeductFromGross { get; set; }

    [AccessColumnSource("IncludeHolidayPay")]
    public virtual bool IncludeHolidayPay { get; set; }

    /// <summary>
    /// The text is stored in its own column beside HolidayFundAccrual, and nothing in this class
    /// keeps the two in step.
    /// </summary>
    [AccessColumnSource("AccrueMethodText")]
    public virtual string AccrueMethodText { get; set; }

    [AccessColumnSource("PensnFlag")]
    public virtual bool IncludeFundPaymentsInGrossForPension { get; set; }

    [AccessColumnSource("AVCFlag")]
    public virtual bool IncludeFundPaymentsInGrossForAVC { get; set; }

    [AccessColumnSource("CCAEOFlag")]
    public virtual bool IncludeFundPaymentsInGrossForCCAEO { get; set; }

    [AccessColumnSource("CTAEOFlag")]
    public virtual bool IncludeFundPaymentsInGrossForCTAEO { get; set; }

    [AccessColumnSource("OtherAttachFlag")]
    public virtual bool IncludeFundPaymentsInGrossForOtherAttachments { get; set; }

    [AccessColumnSource("IncludeNatHols")]
    public virtual bool IncludeNationalHolidays { get; set; }

    [AccessColumnSource("EntitlementPeriod")]
    public virtual EntitlementPeriod EntitlementPeriod { get; set; }

    [AccessColumnSource("SchemeType")]
    public virtual SchemeType SchemeType { get; set; }

    /// <summary>
    /// Both ends are inclusive, so 0 and 52 pass while -1 and 53 fail; Validate repeats these
    /// bounds by hand.
    /// </summary>
    [Range(typeof(int), "0", "52", ErrorMessage="")]
    [AccessColumnSource("AverageWeeks")]
    public virtual int? AverageWeeks { get; set; }

    [AccessColumnSource("PriorToType")]
    public virtual WeeksPriorTo PriorToType { get; set; }

    [AccessColumnSource("SchemeStartDateType")]
    public virtual SchemeStartDateType SchemeStartDateType { get; set; }

    [AccessColumnSource("AutoEnrolmentFlag")]
    public virtual bool AutoEnrolmentFlag { get; set; }

    [AccessColumnSource("APCFlag")]
    public virtual bool APCFlag { get; set; }

    public virtual object Clone()
    {
			// The clone copies every mapped column but not the key, so it gets a fresh
			// HolidaySchemeIdentifier.
			return new HolidaySchemeEntity
      {
				Description = Description,
				MaximumDays = MaximumDays,
				MinimumMonths = MinimumMonths,
				AllowDaysBroughtForwardFromPreviousYear = AllowDaysBroughtForwardFromPreviousYear,
				EntitlementAccrual = EntitlementAccrual,
				IncludeStartingPeriod = IncludeStartingPeriod,
				IncludeCurrentPeriod = IncludeCurrentPeriod,
				ShowExcessHolidayWarning = ShowExcessHolidayWarning,
				AllowDaysAdvancedFromNextYear = AllowDaysAdvancedFromNextYear,
				PatternStartDate = PatternStartDate,
				HolidayFundAccrual = HolidayFundAccrual,
				DefaultValue = DefaultValue,
				SchemeFundedBy = SchemeFundedBy,
				DeductFromGross = DeductFromGross,
				IncludeHolidayPay = IncludeHolidayPay,
				AccrueMethodText = AccrueMethodText,
				IncludeFundPaymentsInGrossForPension = IncludeFundPaymentsInGrossForPension,
				IncludeFundPaymentsInGrossForAVC = IncludeFundPaymentsInGrossForAVC,
				IncludeFundPaymentsInGrossForCCAEO = IncludeFundPaymentsInGrossForCCAEO,
				IncludeFundPaymentsInGrossForCTAEO = IncludeFundPaymentsInGrossForCTAEO,
				IncludeFundPaymentsInGrossForOtherAttachments = IncludeFundPaymentsInGrossForOtherAttachments,
				IncludeNationalHolidays = IncludeNationalHolidays,
				EntitlementPeriod = EntitlementPeriod,
				SchemeType = SchemeType,
				AverageWeeks = AverageWeeks,
				PriorToType = PriorToType,
				SchemeStartDateType = SchemeStartDateType,
				AutoEnrolmentFlag = AutoEnrolmentFlag,
				APCFlag = APCFlag
			};
    }

    // Validation

    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // A null UID does not end validation early. The remaining checks still run and report a null
      // UID alongside the company parent.
      if (UID == null)
      {
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
      }

      // When the context skips AverageWeeks, both bound checks are skipped together, because both
      // use the same key.
      if (validationContext.ShouldValidate("AverageWeeks"))
      {
        // Null AverageWeeks skips both range checks, and a value out of range on either side gives
        // exactly one message.
        if (AverageWeeks != null && AverageWeeks < 0)
        {
          // The lifted comparison on int? is false for null, so -3 reaches this branch and null
          // does not.
          yield return new ValidationResult(String.Format("This field has a minimum value of {0}.", 0), "AverageWeeks", UID, Parent);
        }
      }

      if (validationContext.ShouldValidate("AverageWeeks"))
      {
        // For example, 53 fails this check and 52 passes, because the comparison is strict.
        if (AverageWeeks != null && AverageWeeks > 52)
        {
          // The field name given here is the same string passed to ShouldValidate, so callers can
          // link the message to the AverageWeeks field.
          yield return new ValidationResult(String.Format("This field has a maximum value of {0}.", 52), "AverageWeeks", UID, Parent);
        }
      }

			// Results come from an iterator, so the checks run only as the caller enumerates, and
			// a caller that stops after the first result never reaches EntityValidator.
			foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
			{
				yield return validationResult;
			}
    }

		/// <summary>
		/// The key is not hashed, and the order of the fields fixes the result, so adding a column
		/// changes every existing hash.
		/// </summary>
		public override int GetHashCode()
		{
			// The seed 37 is passed by reference through each Entity.Hash call, and each call
			// updates it in place before the next one.
			int hashCode = 37;
			Entity.Hash(ref hashCode, Description);
			Entity.Hash(ref hashCode, MaximumDays);
			Entity.Hash(ref hashCode, MinimumMonths);
			Entity.Hash(ref hashCode, AllowDaysBroughtForwardFromPreviousYear);
			Entity.Hash(ref hashCode, EntitlementAccrual);
			Entity.Hash(ref hashCode, IncludeStartingPeriod);
			Entity.Hash(ref hashCode, IncludeCurrentPeriod);
			Entity.Hash(ref hashCode, ShowExcessHolidayWarning);
			Entity.Hash(ref hashCode, AllowDaysAdvancedFromNextYear);
			Entity.Hash(ref hashCode, PatternStartDate);
			Entity.Hash(ref hashCode, HolidayFundAccrual);
			Entity.Hash(ref hashCode, DefaultValue);
			Entity.Hash(ref hashCode, SchemeFundedBy);
			Entity.Hash(ref hashCode, DeductFromGross);
			Entity.Hash(ref hashCode, IncludeHolidayPay);
			Entity.Hash(ref hashCode, AccrueMethodText);
			Entity.Hash(ref hashCode, IncludeFundPaymentsInGrossForPension);
			Entity.Hash(ref hashCode, IncludeFundPaymentsInGrossForAVC);
			Entity.Hash(ref hashCode, IncludeFundPaymentsInGrossForCCAEO);
			Entity.Hash(ref hashCode, IncludeFundPaymentsInGrossForCTAEO);
			Entity.Hash(ref hashCode, IncludeFundPaymentsInGrossForOtherAttachments);
			Entity.Hash(ref hashCode, IncludeNationalHolidays);
			Entity.Hash(ref hashCode, EntitlementPeriod);
			Entity.Hash(ref hashCode, SchemeType);
			// AverageWeeks is hashed as int?, so a scheme with null weeks and one with 12 weeks
			// are hashed from different inputs.
			Entity.Hash(ref hashCode, AverageWeeks);
			Entity.Hash(ref hashCode, PriorToType);
			Entity.Hash(ref hashCode, SchemeStartDateType);
			Entity.Hash(ref hashCode, AutoEnrolmentFlag);
			Entity.Hash(ref hashCode, APCFlag);
			return hashCode;
		}
  }
}
