using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
  /// <summary>
  /// Empty metadata class named by the MetadataType attribute below. Annotations on same-named
  /// properties here apply to the entity.
  /// </summary>
  public class ViewEmployeeAttachmentsEntityMetadata
  {
  }

  /// <summary>
  /// Object representation of AccessTable "view_employeeattachments".
  /// </summary>
  [AccessTableSource("view_employeeattachments")]
  [MetadataType(typeof(ViewEmployeeAttachmentsEntityMetadata))]
  public class ViewEmployeeAttachmentsEntity : IDomainEntity
  {
    #region Ctor

    /// <summary>
    /// Numeric columns start at zero and AttType at "Amount". OrderEndDate, AdminCharged,
    /// EndOfTaxYear and the other strings stay null.
    /// </summary>
    public ViewEmployeeAttachmentsEntity()
    {
      AttachReference=(int)0;
      CalcPriority=(short)0;
      AdminCostTD=(Double?)0.0;
      PredTotalAmt=(Double?)0.0;
      ProtdEarns=(Double?)0.0;
      ProtdEarnsCF=(Double?)0.0;
      AttachCF=(Double?)0.0;
      AttachCFCur=(Double?)0.0;
      ProtdEarnsCFCur=(Double?)0.0;
      AmtPercCur=(Double?)0.0;
      ProtdEarnsCur=(Double?)0.0;
      AmtDednCur=(Double?)0.0;
      AttachEarnsCur=(Double?)0.0;
      AmtPercHol=(Double?)0.0;
      ProtdEarnsHol=(Double?)0.0;
      AmtDednHol=(Double?)0.0;
      AttachEarnsHol=(Double?)0.0;
      TotalProtdEarns=(Double?)0.0;
      TotalAmtDedn=(Double?)0.0;
      TotalAttachEarns=(Double?)0.0;
      NormalDeduction=(Double?)0.0;
      TotalDeductedTD=(Double?)0.0;
      AdminCostCharged=(Double?)0.0;
      // A new record defaults to the amount type rather than leaving AttType empty, which would
      // fail its MinimumLength of 1.
      AttType="Amount";
      CalcStatus=(short?)0;
      CustomReportOrder=(short?)0;
      AdminCostAllowed=(Double?)0.0;
      AttachTD=(Double?)0.0;
    }

    #endregion

    #region IDomainEntity implementation

    /// <summary>
    /// Required is checked through EntityValidator, alongside the explicit null check in Validate.
    /// </summary>
    [Required]
    public virtual IIdentifier UID
    {
      get => uid;
      // The setter casts, so an IIdentifier of any other concrete type throws
      // InvalidCastException. Null is accepted.
      set => uid = (ViewEmployeeAttachmentsIdentifier)value;
    }
    /// <summary>
    /// Starts populated, so a new entity passes the UID check in Validate.
    /// </summary>
    private ViewEmployeeAttachmentsIdentifier uid = new ViewEmployeeAttachmentsIdentifier();

    private CompanyIdentifier parent = new CompanyIdentifier();
    public virtual IParentIdentifier Parent
    {
      set
      {
        //Parent is never set by framework logic, so the only place that we could
        //have an implementation for setting hierarchical UID is in here, by
        //making UID implement two interfaces in this case. We cannot do that yet.
        if(uid == null)
        {
          uid = new ViewEmployeeAttachmentsIdentifier();
        }
      }
      // Always returns the CompanyIdentifier created with the entity.
      get => parent;
    }//End property

    /// <summary>
    /// Every row hangs under a company. The type properties must match the uid and parent field
    /// types.
    /// </summary>
    public virtual bool HasParent => true;
    public virtual Type IdentityType => typeof(ViewEmployeeAttachmentsIdentifier);
    public virtual Type ParentIdentityType => typeof(CompanyIdentifier);

    #endregion //IDomainEntity

    #region Properties

    /// <summary>
    /// Justification is Blank. I.R.S3368
    /// </summary>
    [AccessColumnSource("AttachReference")]
    public virtual int AttachReference { get; set; }

    /// <summary>
    /// Index of Deduction Priority
    /// </summary>
    [AccessColumnSource("CalcPriority")]
    public virtual short CalcPriority { get; set; }//default=0

    /// <summary>
    /// Court or clerk's reference
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("CourtReference")]
    public virtual string  CourtReference { get; set; }

    /// <summary>
    /// Date of court order. Use for multiple attachments to establish earliness
    /// </summary>
    [AccessColumnSource("OrderIssuedDate")]
    public virtual DateTime? OrderIssuedDate { get; set; }

    /// <summary>
    /// End Date of court order - usually not used.
    /// </summary>
    [AccessColumnSource("OrderEndDate")]
    public virtual DateTime? OrderEndDate { get; set; }

    /// <summary>
    /// Predicted Total charge for this attachment for the tax year (per total pre-calc pay details)
    /// </summary>
    [AccessColumnSource("AdminCostTD")]
    public virtual Double? AdminCostTD { get; set; }//default=0.0

    /// <summary>
    /// Attachment calculated on this amount (including net transaction pay) - disregarding Flatten Prot.
    /// In cases of Flatten Prot, this will be Zero
    /// </summary>
    [AccessColumnSource("PredTotalAmt")]
    public virtual Double? PredTotalAmt { get; set; }//default=0.0

    /// <summary>
    /// Total Predicted Protect
    /// </summary>
    [AccessColumnSource("ProtdEarns")]
    public virtual Double? ProtdEarns { get; set; }//default=0.0

    /// <summary>
    /// Total Predicted Protect Carried Forward
    /// </summary>
    [AccessColumnSource("ProtdEarnsCF")]
    public virtual Double? ProtdEarnsCF { get; set; }//default=0.0

    /// <summary>
    /// Total Attachment Carried Forward
    /// </summary>
    [AccessColumnSource("AttachCF")]
    public virtual Double? AttachCF { get; set; }//default=0.0

    /// <summary>
    /// This is the cash amount for the current input period only - £ for £/% type. This will be Zero for SC papers.
    /// </summary>
    [AccessColumnSource("AttachCFCur")]
    public virtual Double? AttachCFCur { get; set; }//default=0.0

    /// <summary>
    /// Protected Earnings Carried Forward
    /// </summary>
    [AccessColumnSource("ProtdEarnsCFCur")]
    public virtual Double? ProtdEarnsCFCur { get; set; }//default=0.0

    /// <summary>
    /// Attachment Amount/Percentage calculated on. I.R.S4669
    /// </summary>
    [AccessColumnSource("AmtPercCur")]
    public virtual Double? AmtPercCur { get; set; }//default=0.0

    /// <summary>
    /// Total Protected Earnings
    /// </summary>
    [AccessColumnSource("ProtdEarnsCur")]
    public virtual Double? ProtdEarnsCur { get; set; }//default=0.0

    /// <summary>
    /// Attachment Total of all Deductions
    /// </summary>
    [AccessColumnSource("AmtDednCur")]
    public virtual Double? AmtDednCur { get; set; }//default=0.0

    /// <summary>
    /// Total Attachment (excludes reclaimed/deferred)
    /// </summary>
    [AccessColumnSource("AttachEarnsCur")]
    public virtual Double? AttachEarnsCur { get; set; }//default=0.0

    /// <summary>
    /// Attachment Amount/Percentage calculated on at Holiday Time. I.R.S11305
    /// </summary>
    [AccessColumnSource("AmtPercHol")]
    public virtual Double? AmtPercHol { get; set; }//default=0.0

    /// <summary>
    /// Total Protected Earnings at Holiday Time
    /// </summary>
    [AccessColumnSource("ProtdEarnsHol")]
    public virtual Double? ProtdEarnsHol { get; set; }//default=0.0

    /// <summary>
    /// Attachment Amount/Percentage calculated on at Holiday Time
    /// </summary>
    [AccessColumnSource("AmtDednHol")]
    public virtual Double? AmtDednHol { get; set; }//default=0.0

    /// <summary>
    /// Attachment Earnings at Holiday Time
    /// </summary>
    [AccessColumnSource("AttachEarnsHol")]
    public virtual Double? AttachEarnsHol { get; set; }//default=0.0

    /// <summary>
    /// Total Protected Earnings for the Tax Year
    /// </summary>
    [AccessColumnSource("TotalProtdEarns")]
    public virtual Double? TotalProtdEarns { get; set; }//default=0.0

    /// <summary>
    /// Total Attachment for the Tax Year (excludes reclaimed/deferred)
    /// </summary>
    [AccessColumnSource("TotalAmtDedn")]
    public virtual Double? TotalAmtDedn { get; set; }//default=0.0

    /// <summary>
    /// Predicted Total attachment - actuals for payroll period.
    /// </summary>
    [AccessColumnSource("TotalAttachEarns")]
    public virtual Double? TotalAttachEarns { get; set; }//default=0.0

    /// <summary>
    /// % sign to indicate type.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("PercentageSign")]
    public virtual string  PercentageSign { get; set; }

    /// <summary>
    /// Actual Attachment Total or Amount over Protected Earnings field (AE).
    /// </summary>
    [AccessColumnSource("NormalDeduction")]
    public virtual Double? NormalDeduction { get; set; }//default=0.0

    /// <summary>
    /// Total Attachment for the Tax Year (includes reclaimed/deferred)
    /// </summary>
    [AccessColumnSource("TotalDeductedTD")]
    public virtual Double? TotalDeductedTD { get; set; }//default=0.0

    /// <summary>
    /// Actual Admin cost charged - to indicate if value changed once attachment commenced (AE).
    /// </summary>
    [AccessColumnSource("AdminCostCharged")]
    public virtual Double? AdminCostCharged { get; set; }//default=0.0

    /// <summary>
    /// Default Description
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("DefaultDescription")]
    public virtual string  DefaultDescription { get; set; }

    /// <summary>
    /// Foreign Attachment Description
    /// </summary>
    [AccessColumnSource("AltDescription")]
    public virtual string  AltDescription { get; set; }

    /// <summary>
    /// Used for conversion from "Attachments.AttType".
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage="")]
    [AccessColumnSource("AttType")]
    public virtual string  AttType { get; set; }

    /// <summary>
    /// Calc Status
    /// </summary>
    [AccessColumnSource("CalcStatus")]
    public virtual short? CalcStatus { get; set; }//default=0

    /// <summary>
    /// Custom Report Order
    /// </summary>
    [AccessColumnSource("CustomReportOrder")]
    public virtual short? CustomReportOrder { get; set; }//default=0

    /// <summary>
    /// Admin Cost Charged
    /// </summary>
    [AccessColumnSource("AdminCharged")]
    public virtual int? AdminCharged { get; set; }

    /// <summary>
    /// Admin Cost Allowed
    /// </summary>
    [AccessColumnSource("AdminCostAllowed")]
    public virtual Double? AdminCostAllowed { get; set; }//default=0.0

    /// <summary>
    /// End of Tax Year
    /// </summary>
    [AccessColumnSource("EndOfTaxYear")]
    public virtual DateTime? EndOfTaxYear { get; set; }

    /// <summary>
    /// Total EstCharge for this Attachment for the Taxyear so far - actual.
    /// </summary>
    [AccessColumnSource("AttachTD")]
    public virtual Double? AttachTD { get; set; }//default=0.0

    #endregion

    #region Clone Method

    /// <summary>
    /// Member-wise copy of the mapped columns. UID and Parent are not copied, so the clone gets
    /// fresh default identifiers.
    /// </summary>
    public virtual System.Object Clone()
    {
      return new ViewEmployeeAttachmentsEntity()
      {
        AttachReference = this.AttachReference,
        CalcPriority = this.CalcPriority,
        CourtReference = this.CourtReference,
        OrderIssuedDate = this.OrderIssuedDate,
        OrderEndDate = this.OrderEndDate,
        AdminCostTD = this.AdminCostTD,
        PredTotalAmt = this.PredTotalAmt,
        ProtdEarns = this.ProtdEarns,
        ProtdEarnsCF = this.ProtdEarnsCF,
        AttachCF = this.AttachCF,
        AttachCFCur = this.AttachCFCur,
        ProtdEarnsCFCur = this.ProtdEarnsCFCur,
        AmtPercCur = this.AmtPercCur,
        ProtdEarnsCur = this.ProtdEarnsCur,
        AmtDednCur = this.AmtDednCur,
        AttachEarnsCur = this.AttachEarnsCur,
        AmtPercHol = this.AmtPercHol,
        ProtdEarnsHol = this.ProtdEarnsHol,
        AmtDednHol = this.AmtDednHol,
        AttachEarnsHol = this.AttachEarnsHol,
        TotalProtdEarns = this.TotalProtdEarns,
        TotalAmtDedn = this.TotalAmtDedn,
        TotalAttachEarns = this.TotalAttachEarns,
        PercentageSign = this.PercentageSign,
        NormalDeduction = this.NormalDeduction,
        TotalDeductedTD = this.TotalDeductedTD,
        AdminCostCharged = this.AdminCostCharged,
        DefaultDescription = this.DefaultDescription,
        AltDescription = this.AltDescription,
        AttType = this.AttType,
        CalcStatus = this.CalcStatus,
        CustomReportOrder = this.CustomReportOrder,
        AdminCharged = this.AdminCharged,
        AdminCostAllowed = this.AdminCostAllowed,
        EndOfTaxYear = this.EndOfTaxYear,
        AttachTD = this.AttachTD
      };
    }

    #endregion


    #region GetHashCode

    /// <summary>
    /// Folds every mapped column into the hash in declaration order, starting from 37. A new column
    /// belongs here and in Clone together.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 37;

      Entity.Hash(ref hash, this.AttachReference);
      Entity.Hash(ref hash, this.CalcPriority);
      Entity.Hash(ref hash, this.CourtReference);
      Entity.Hash(ref hash, this.OrderIssuedDate);
      Entity.Hash(ref hash, this.OrderEndDate);
      Entity.Hash(ref hash, this.AdminCostTD);
      Entity.Hash(ref hash, this.PredTotalAmt);
      Entity.Hash(ref hash, this.ProtdEarns);
      Entity.Hash(ref hash, this.ProtdEarnsCF);
      Entity.Hash(ref hash, this.AttachCF);
      Entity.Hash(ref hash, this.AttachCFCur);
      Entity.Hash(ref hash, this.ProtdEarnsCFCur);
      Entity.Hash(ref hash, this.AmtPercCur);
      Entity.Hash(ref hash, this.ProtdEarnsCur);
      Entity.Hash(ref hash, this.AmtDednCur);
      Entity.Hash(ref hash, this.AttachEarnsCur);
      Entity.Hash(ref hash, this.AmtPercHol);
      Entity.Hash(ref hash, this.ProtdEarnsHol);
      Entity.Hash(ref hash, this.AmtDednHol);
      Entity.Hash(ref hash, this.AttachEarnsHol);
      Entity.Hash(ref hash, this.TotalProtdEarns);
      Entity.Hash(ref hash, this.TotalAmtDedn);
      Entity.Hash(ref hash, this.TotalAttachEarns);
      Entity.Hash(ref hash, this.PercentageSign);
      Entity.Hash(ref hash, this.NormalDeduction);
      Entity.Hash(ref hash, this.TotalDeductedTD);
      Entity.Hash(ref hash, this.AdminCostCharged);
      Entity.Hash(ref hash, this.DefaultDescription);
      Entity.Hash(ref hash, this.AltDescription);
      Entity.Hash(ref hash, this.AttType);
      Entity.Hash(ref hash, this.CalcStatus);
      Entity.Hash(ref hash, this.CustomReportOrder);
      Entity.Hash(ref hash, this.AdminCharged);
      Entity.Hash(ref hash, this.AdminCostAllowed);
      Entity.Hash(ref hash, this.EndOfTaxYear);
      Entity.Hash(ref hash, this.AttachTD);

      return hash;
    }
    #endregion

    #region Validation

    /// <summary>
    /// An iterator, so nothing runs until the results are enumerated.
    /// </summary>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // UID is null only after an explicit null assignment.
      if(this.UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      // Attribute-based checks follow, so a missing UID is reported first.
      foreach(ValidationResult error in EntityValidator.Validate(this, validationContext))
        yield return error;
    }
    #endregion //Validation
  }//End of Entity class
}//End of namespace
