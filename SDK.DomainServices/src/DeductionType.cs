using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>
  /// Versioned IDomainEntity 1
  /// </summary>
  [AccessTableSource("sgtbl_DeductionType")]
  [MetadataType(typeof(DeductionTypeEntityMetadata))]
  public partial class DeductionTypeEntity : IDomainEntity
  {
    #region Declarations

    /// <summary>
    /// Starts non-null, so UID holds an identifier unless a caller assigns null.
    /// </summary>
    private DeductionTypeIdentifier uid = new DeductionTypeIdentifier();
    private CompanyIdentifier parent = new CompanyIdentifier();

    #endregion

    #region Public Interface

    /// <inheritdoc/>
    public virtual IIdentifier UID
    {
      // Returns the stored identifier itself, not a copy, so changes through UID change this
      // entity's key.
      get
      {
        return uid;
      }
      // The cast means only a DeductionTypeIdentifier or null may be assigned. Any other
      // IIdentifier throws InvalidCastException.
      set
      {
        uid = (DeductionTypeIdentifier)value;
      }
    }

    /// <inheritdoc/>
    public virtual IParentIdentifier Parent
    {
      // Always returns the company identifier created with the entity.
      get
      {
        return parent;
      }
      // The assigned value is not stored. The setter only makes sure a UID exists.
      set
      {
        if (uid == null)
        {
          uid = new DeductionTypeIdentifier();
        }
      }
    }

    /// <inheritdoc/>
    public virtual bool HasParent
    {
      // Always true: every deduction type sits under a company.
      get
      {
        return true;
      }
    }

    /// <inheritdoc/>
    public virtual Type IdentityType
    {
      get
      {
        return typeof(DeductionTypeIdentifier);
      }
    }

    /// <inheritdoc/>
    public virtual Type ParentIdentityType
    {
      get
      {
        return typeof(CompanyIdentifier);
      }
    }

    /// <inheritdoc/>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // Reached only after something assigns null to UID, because the field starts non-null.
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      // A null Description passes here. Only the empty string is rejected, so "not set" and
      // "blank" are treated differently.
      if (validationContext.ShouldValidate("Description") && Description != null && Description == string.Empty)
        yield return new ValidationResult("This field cannot be empty.", "Description", UID, Parent);

      // The limit of 30 matches the StringLength attribute on Description. A 31-character name
      // yields one result; exactly 30 passes.
      if (validationContext.ShouldValidate("Description") && !string.IsNullOrEmpty(Description) && Description.Length > 30)
        yield return new ValidationResult(string.Format("This field has a maximum length of {0}.", 30), "Description", UID, Parent);

      // Null passes. Only a set, negative value such as -1 fails, matching the Range attribute's
      // lower bound of 0.
      if (validationContext.ShouldValidate("CustomReportOrder") && CustomReportOrder.HasValue && CustomReportOrder < 0)
        yield return new ValidationResult(string.Format("This field has a minimum value of {0}.", 0), "CustomReportOrder", UID, Parent);

      // As with Description, null is allowed and only the empty string is reported.
      if (validationContext.ShouldValidate("VarianceTypeText") && VarianceTypeText != null && VarianceTypeText == string.Empty)
        yield return new ValidationResult("This field cannot be empty.", "VarianceTypeText", UID, Parent);

      // Attribute-based checks run after the hand-written ones. Both can report the same field, so
      // callers may see two results for one error.
      foreach (var item in EntityValidator.Validate(this, validationContext))
        yield return item;
    }

    /// <summary>
    /// Describes the Status of the Deduction.
    /// </summary>
    [AccessColumnSource("Status")]
    public virtual DeductionStatus DednStatus { get; set; }

    /// <summary>
    /// Describes the name of the Deduction.
    /// </summary>
    [StringLength(30, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("Description")]
    public virtual string Description { get; set; }

    /// <summary>
    /// Stores the no of hours or number applicable to this deduction.
    /// </summary>
    [AccessColumnSource("HrsNo")]
    public virtual double? HoursOrNumber { get; set; }

    /// <summary>
    /// Stores the rate or amount applicable to this deducion.
    /// </summary>
    [AccessColumnSource("RateAmt")]
    public virtual double? RateOrAmount { get; set; }

    /// <summary>
    /// Describes whether this deduction is included in tax gross.
    /// </summary>
    [AccessColumnSource("TaxFlag")]
    public virtual bool InGrossForTax { get; set; }

    /// <summary>
    /// Described whether this deducion is included in NIC gross.
    /// </summary>
    [AccessColumnSource("NICFlag")]
    public virtual bool InGrossForNIC { get; set; }

    /// <summary>
    /// Describes whether this is included in pension gross.
    /// </summary>
    [AccessColumnSource("PensnFlag")]
    public virtual bool InGrossForPension { get; set; }

    /// <summary>
    /// Describes whether this deduction is included in CCAEO gross.
    /// </summary>
    [AccessColumnSource("CCAEOFlag")]
    public virtual bool InGrossForCCAEO { get; set; }

    /// <summary>
    /// Describes whether this deducion is included in CTAEO gross.
    /// </summary>
    [AccessColumnSource("CTAEOFlag")]
    public virtual bool InGrossForCTAEO { get; set; }

    /// <summary>
    /// Described whether this deducion is included in Other Attachment Orders gross.
    /// </summary>
    [AccessColumnSource("OtherAttachFlag")]
    public virtual bool InGrossForOtherAttachments { get; set; }

    /// <summary>
    /// Custom print order for display in custom report.
    /// </summary>
    [Range(typeof(short), "0", "", ErrorMessage = "")]
    [AccessColumnSource("CustomReportOrder")]
    public virtual short? CustomReportOrder { get; set; }

    /// <summary>
    /// Described whether this deducion is included in AVC gross.
    /// </summary>
    [AccessColumnSource("AVCFlag")]
    public virtual bool InGrossForAVC { get; set; }

    /// <summary>
    /// Defines the order in which the deduction appears in the processing
    /// batch print for weekly employees. Ensures Gross printed before Net.
    /// </summary>
    [AccessColumnSource("BatchOrderWeekly")]
    public virtual short? BatchOrderWeekly { get; set; }

    /// <summary>
    /// Defines the order in which the deduction appears in the processing
    /// batch print for two-weekly employees. Ensures Gross printed before Net.
    /// </summary>
    [AccessColumnSource("BatchOrderTwoWeekly")]
    public virtual short? BatchOrderTwoWeekly { get; set; }

    /// <summary>
    /// Defines the order in which the deduction appears in the processing
    /// batch print for four-weekly employees. Ensures Gross printed before Net.
    /// </summary>
    [AccessColumnSource("BatchOrderFourWeekly")]
    public virtual short? BatchOrderFourWeekly { get; set; }

    /// <summary>
    /// Defines the order in which the deduction appears in the processing
    /// batch print for monthly employees. Ensures Gross printed before Net.
    /// </summary>
    [AccessColumnSource("BatchOrderMonthly")]
    public virtual short? BatchOrderMonthly { get; set; }

    /// <summary>
    /// Indicates whether this deduction is automatically advanced upon
    /// payment of the employee for this period.
    /// </summary>
    [AccessColumnSource("AutoAdv")]
    public virtual bool AutoAdvance { get; set; }

    /// <summary>
    /// Indicates whether the money will be included in the employees holiday accrual calculation.
    /// </summary>
    [AccessColumnSource("HolidayAccrual")]
    public virtual bool IncludeForHolidayAccrual { get; set; }

    /// <summary>
    /// Indicates whether YTD value will be cleared every year.
    /// </summary>
    [AccessColumnSource("ClearYE")]
    public virtual bool ClearTDAtYearEnd { get; set; }

    /// <summary>
    /// Descibes whether this item is included in the 12 week average statutory redundancy calculation.
    /// </summary>
    [AccessColumnSource("Inc12Week")]
    public virtual bool IncludeIn12WeekAverage { get; set; }

    /// <summary>
    /// Describes the time employer will add into holiday pay.
    /// </summary>
    [AccessColumnSource("ERPays")]
    public virtual short? ERPays { get; set; }

    /// <summary>
    /// Indicates whether this item will be included in variance analysis.
    /// </summary>
    [AccessColumnSource("IncForVariance")]
    public virtual bool IncForVariance { get; set; }

    /// <summary>
    /// Describes the value type of variance analysis. 
    /// </summary>
    [AccessColumnSource("VarianceType")]
    public virtual int? VarianceType { get; set; }

    /// <summary>
    /// Stored the value of variance analysis.
    /// </summary>
    [AccessColumnSource("VarianceAmount")]
    public virtual double? VarianceAmount { get; set; }

    /// <summary>
    /// Describes the variance analysis unit.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("VarianceTypeText")]
    public virtual string VarianceTypeText { get; set; }

    /// <summary>
    /// Indicates whether this item is included in the minimum wage employee check calculation.
    /// </summary>
    [AccessColumnSource("InclRateMinWage")]
    public virtual bool IncludeRateInMinimumWage { get; set; }

    /// <summary>
    /// Indicates whether the hourly value of this item is included in the minimum wage employee check calculation.
    /// </summary>
    [AccessColumnSource("InclHoursMinWage")]
    public virtual bool IncludeHoursInMinimumWage { get; set; }

    /// <summary>
    /// Indicates whether this item will be included in T&A online.
    /// </summary>
    [AccessColumnSource("IncForTimesheets")]
    public virtual bool IncForTimesheets { get; set; }

    /// <summary>
    /// Indicates whether this item is modelled as an item of salary sacrifice.
    /// </summary>
    [AccessColumnSource("SalarySacrifice")]
    public virtual bool SalarySacrifice { get; set; }

    /// <summary>
    /// Indicates whether this item is modelled as a child care voucher item.
    /// </summary>
    [AccessColumnSource("ChildCareVoucher")]
    public virtual bool ChildCareVoucher { get; set; }

    /// <summary>
    /// Is this element auto-enrolment.
    /// </summary>
    [Audit(AuditAreas.PayrollControls, AuditableField = true)]
    [AccessColumnSource("AutoEnrolmentFlag")]
    public virtual bool AutoEnrolmentFlag { get; set; }

    /// <summary>
    /// This is a new element flag to determine whether or not the value of this element
    /// should be included in the value of the 'PensionableHours' element
    /// </summary>
    [AccessColumnSource("InclPensionableHrs")]
    public virtual bool InclPensionableHrs { get; set; }

    /// <summary>
    /// Indicates whether this item is automatic pension contribution.
    /// </summary>
    [AccessColumnSource("APCFlag")]
    public virtual bool APCFlag { get; set; }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      // Copies the column values only. The clone gets fresh default UID and parent identifiers, so
      // it compares by value but carries no key of this record.
      return new DeductionTypeEntity()
      {
        DednStatus = DednStatus,
        Description = Description,
        HoursOrNumber = HoursOrNumber,
        RateOrAmount = RateOrAmount,
        InGrossForTax = InGrossForTax,
        InGrossForNIC = InGrossForNIC,
        InGrossForPension = InGrossForPension,
        InGrossForCCAEO = InGrossForCCAEO,
        InGrossForCTAEO = InGrossForCTAEO,
        InGrossForOtherAttachments = InGrossForOtherAttachments,
        CustomReportOrder = CustomReportOrder,
        InGrossForAVC = InGrossForAVC,
        BatchOrderWeekly = BatchOrderWeekly,
        BatchOrderTwoWeekly = BatchOrderTwoWeekly,
        BatchOrderFourWeekly = BatchOrderFourWeekly,
        BatchOrderMonthly = BatchOrderMonthly,
        AutoAdvance = AutoAdvance,
        IncludeForHolidayAccrual = IncludeForHolidayAccrual,
        ClearTDAtYearEnd = ClearTDAtYearEnd,
        IncludeIn12WeekAverage = IncludeIn12WeekAverage,
        ERPays = ERPays,
        IncForVariance = IncForVariance,
        VarianceType = VarianceType,
        VarianceAmount = VarianceAmount,
        VarianceTypeText = VarianceTypeText,
        IncludeRateInMinimumWage = IncludeRateInMinimumWage,
        IncludeHoursInMinimumWage = IncludeHoursInMinimumWage,
        IncForTimesheets = IncForTimesheets,
        SalarySacrifice = SalarySacrifice,
        ChildCareVoucher = ChildCareVoucher,
        AutoEnrolmentFlag = AutoEnrolmentFlag,
        InclPensionableHrs = InclPensionableHrs,
        APCFlag = APCFlag
      };
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      // Seed 37, then each property folded in by Entity.Hash in a fixed order. Reordering the
      // calls changes every hash. UID and parent are left out, so two records with equal fields
      // hash alike.
      int hash = 37;
      Entity.Hash(ref hash, DednStatus);
      Entity.Hash(ref hash, Description);
      Entity.Hash(ref hash, HoursOrNumber);
      Entity.Hash(ref hash, RateOrAmount);
      Entity.Hash(ref hash, InGrossForTax);
      Entity.Hash(ref hash, InGrossForNIC);
      Entity.Hash(ref hash, InGrossForPension);
      Entity.Hash(ref hash, InGrossForCCAEO);
      Entity.Hash(ref hash, InGrossForCTAEO);
      Entity.Hash(ref hash, InGrossForOtherAttachments);
      Entity.Hash(ref hash, CustomReportOrder);
      Entity.Hash(ref hash, InGrossForAVC);
      Entity.Hash(ref hash, BatchOrderWeekly);
      Entity.Hash(ref hash, BatchOrderTwoWeekly);
      Entity.Hash(ref hash, BatchOrderFourWeekly);
      Entity.Hash(ref hash, BatchOrderMonthly);
      Entity.Hash(ref hash, AutoAdvance);
      Entity.Hash(ref hash, IncludeForHolidayAccrual);
      Entity.Hash(ref hash, ClearTDAtYearEnd);
      Entity.Hash(ref hash, IncludeIn12WeekAverage);
      Entity.Hash(ref hash, ERPays);
      Entity.Hash(ref hash, IncForVariance);
      Entity.Hash(ref hash, VarianceType);
      Entity.Hash(ref hash, VarianceAmount);
      Entity.Hash(ref hash, VarianceTypeText);
      Entity.Hash(ref hash, IncludeRateInMinimumWage);
      Entity.Hash(ref hash, IncludeHoursInMinimumWage);
      Entity.Hash(ref hash, IncForTimesheets);
      Entity.Hash(ref hash, SalarySacrifice);
      Entity.Hash(ref hash, ChildCareVoucher);
      Entity.Hash(ref hash, AutoEnrolmentFlag);
      Entity.Hash(ref hash, InclPensionableHrs);
      // Any property added to the entity must also be added here and in Clone, or hashes and
      // copies will disagree with the stored row.
      Entity.Hash(ref hash, APCFlag);
      return hash;
    }

    #endregion

    #region Constructor

    /// <summary>
    /// A new deduction counts in every gross (tax, NIC, pension, attachment orders, AVC) and in
    /// minimum-wage checks. Its amounts, orders and variance settings start at zero.
    /// </summary>
    public DeductionTypeEntity()
    {
      DednStatus = DeductionStatus.Continuing;
      HoursOrNumber= 0.0;
      RateOrAmount = 0.0;
      InGrossForTax = true;
      InGrossForNIC = true;
      InGrossForPension = true;
      InGrossForCCAEO = true;
      InGrossForCTAEO = true;
      InGrossForOtherAttachments = true;
      CustomReportOrder = 0;
      InGrossForAVC = true;
      // Batch print orders start at 0 for every pay frequency, so new deductions share one
      // position until set.
      BatchOrderWeekly = 0;      
      BatchOrderTwoWeekly = 0;
      BatchOrderFourWeekly = 0;
      BatchOrderMonthly = 0;
      AutoAdvance = false;
      IncludeForHolidayAccrual = true;
      ClearTDAtYearEnd = true;
      IncludeIn12WeekAverage = false;
      ERPays = 0;
      IncForVariance = false;
      VarianceType = 0;
      VarianceAmount = 0.0;
      IncludeRateInMinimumWage = true;
      IncludeHoursInMinimumWage = true;
      SalarySacrifice = false;
      ChildCareVoucher = false;
      AutoEnrolmentFlag = false;
      InclPensionableHrs = true;
      // VarianceTypeText and Description are left null, which passes the empty-string checks in
      // Validate.
      APCFlag = true;
    }
    #endregion

    /// <summary>
    /// The names of properties that validation results and contexts refer to.
    /// </summary>
    public static class PropertyNames
    {
      public const string ChildCareVoucher = "ChildCareVoucher";
    }
  }

  /// <summary>
  /// Versioned IIdentifier 1
  /// </summary>
  public class DeductionTypeIdentifier : IParentIdentifier
  {
    /// <inheritdoc/>
    public string ProjectionType { get; set; }

    /// <inheritdoc/>
    public int ConcurrencyToken { get; set; }

    /// <summary>
    /// System reference.
    /// </summary>
    [AccessColumnSource("DednReference")]
    public int DednReference { get; set; }

    /// <inheritdoc/>
    public int AutoNumber
    {
      get
      {
        // AutoNumber is an alias of DednReference, so a store that fills AutoNumber sets the key
        // column.
        return DednReference;
      }
      set
      {
        DednReference = value;
      }
    }

    /// <inheritdoc/>
    public virtual object Clone()
    {
      // Copies only the key. ProjectionType and ConcurrencyToken come back as null and 0.
      return new DeductionTypeIdentifier()
      {
        DednReference = DednReference
      };
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
      // Based only on DednReference, in step with Equals. Two identifiers with the same reference
      // but different concurrency tokens hash the same.
      int hash = 37;
      Entity.Hash(ref hash, DednReference);
      return hash;
    }

    private int Hash(object obj)
    {
      if (obj == null) return 0;

      return obj.GetHashCode();
    }

    /// <inheritdoc/>
    public override bool Equals(object obj)
    {
      // Equality is by DednReference alone. ProjectionType and ConcurrencyToken do not take part,
      // and a subclass instance with the same reference compares equal.
      if (obj == null)
        return false;

      var uid = obj as DeductionTypeIdentifier;

      if (uid == null)
        return false;

      if (DednReference != uid.DednReference)
        return false;

      return true;
    }

  }
}
