namespace SDK.DomainServices
{
  using System;
  using System.ComponentModel.DataAnnotations;
  using System.Collections.Generic;

  using SDK.CrossCutting;
  using SDK.DomainServices.Interfaces;

  /// <summary>
  /// The domain entity for sdk_readonly database view table ViewEmployeePayElementHistory.
  /// </summary>
  [AccessTableSource("view_employeepayelementhistory")]
  [MetadataType(typeof(ViewEmployeePayElementHistoryEntityMetadata))]
  public class ViewEmployeePayElementHistoryEntity : IDomainEntity
  {
    /// <summary>
    /// The unique identifier.
    /// </summary>
    private ViewEmployeePayElementHistoryIdentifier uid = new ViewEmployeePayElementHistoryIdentifier();

    /// <summary>
    /// The parent identifier.
    /// </summary>
    private CompanyIdentifier parent = new CompanyIdentifier();

    /// <summary>
    /// Gets or sets the unique identifier.
    /// </summary>
    public virtual IIdentifier UID
    {
      // Returns the concrete identifier field typed as the interface. It can be null only after
      // the setter was given null.
      get { return this.uid; }
      // The cast accepts null and stores it, which is the case Validate reports. Any other
      // IIdentifier implementation throws InvalidCastException here rather than being stored.
      set { this.uid = (ViewEmployeePayElementHistoryIdentifier)value; }
    }

    /// <summary>
    /// Gets or sets the parent container that owns the entity.
    /// </summary>
    public virtual IParentIdentifier Parent
    {
      // Always the CompanyIdentifier created by the field initializer, because no code path
      // replaces this field. Callers that read the parent get that instance, not a copy.
      get { return this.parent; }
      // The incoming value is not stored. The only effect of assigning Parent is to put back a
      // fresh identifier when the UID has been set to null.
      set 
      {
        // Checks the identifier field directly rather than the virtual UID property, so an
        // override of UID does not change this test.
        if (this.uid == null)
        {
          // After this line a Parent assignment leaves the entity with a non-null UID, so Validate
          // will not report a missing UID for it afterwards.
          this.uid = new ViewEmployeePayElementHistoryIdentifier();
        }
      }
    }

    /// <summary>
    /// Gets the indicator as to whether entity has a parent.
    /// </summary>
    public virtual bool HasParent
    {
      // Constant: every instance reports a parent, matching the company identifier held in the
      // parent field and named by ParentIdentityType.
      get { return true; }
    }

    /// <summary>
    /// Gets the type of the entity's identity.
    /// </summary>
    public virtual Type IdentityType
    {
      // Must stay in step with the type the UID setter casts to. A caller that builds identifiers
      // from this type and assigns them through UID depends on the two agreeing.
      get { return typeof(ViewEmployeePayElementHistoryIdentifier); }
    }

    /// <summary>
    /// Gets the type of the entity's parent identity.
    /// </summary>
    public virtual Type ParentIdentityType
    {
      // Must stay in step with the type of the parent field, so code that builds parent
      // identifiers from this type produces the same kind the entity holds.
      get { return typeof(CompanyIdentifier); }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ViewEmployeePayElementHistoryEntity" /> class.
    /// </summary>
    public ViewEmployeePayElementHistoryEntity()
    {
      // The constructor gives numeric columns a zero starting value. For the nullable ones this
      // means a new instance reads 0 rather than null, which is a different value for hashing and
      // for any code that treats null as "no value". Columns not listed keep the language default:
      // null for strings and nullable types, and DateTime.MinValue for JoinedScheme.
      this.PaymentReference = 0;
      this.PaymentInstance = 0;
      this.PaymentHrsNoCur = 0;
      this.PaymentHrsNoHol = 0;
      this.PaymentRateAmtCur = 0;
      this.PaymentRateAmtHol = 0;
      this.PaymentAmtCur = 0;
      this.PaymentAmtHol = 0;
      this.PaymentAmtTotal = 0;
      this.PaymentValueTD = 0;
      this.PaymentType = 0;
      this.TrivialReason = 0;
      // DeductionReference is nullable but starts at 0, while flag columns such as
      // DeductionTaxFlag start at null. Code that tells an unset reference from an unset flag sees
      // these two different defaults.
      this.DeductionReference = 0;
      this.DeductionInstance = 0;
      // The only string column given a starting value. Every other string starts null, and a null
      // string passes StringLength validation because that attribute treats null as valid. A
      // non-null status such as this one is checked against MinimumLength 1, so an empty string
      // would fail while null would pass.
      this.DeductionStatus = "V";
      this.DeductionHrsNoCur = 0;
      this.DeductionHrsNoHol = 0;
      this.DeductionRateAmtCur = 0;
      this.DeductionRateAmtHol = 0;
      this.DeductionAmtCur = 0;
      this.DeductionAmtHol = 0;
      this.DeductionAmtTotal = 0;
      this.DeductionValueTD = 0;
      this.AttachReference = 0;
      this.AttachmentInstance = 0;
      this.CalcPriority = 0;
      this.AdminCostTD = 0;
      this.PredTotalAmt = 0;
      this.ProtdEarns = 0;
      this.ProtdEarnsCF = 0;
      this.AttachTD = 0;
      this.AttachCF = 0;
      this.AttachCFCur = 0;
      this.ProtdEarnsCFCur = 0;
      this.AmtPercCur = 0;
      this.ProtdEarnsCur = 0;
      this.AmtDednCur = 0;
      this.AttachEarnsCur = 0;
      this.AmtPercHol = 0;
      this.ProtdEarnsHol = 0;
      this.AmtDednHol = 0;
      this.AttachEarnsHol = 0;
      this.TotalProtdEarns = 0;
      this.TotalAmtDedn = 0;
      this.TotalAttachEarns = 0;
      this.AdminCostCharged = 0;
      this.TotalDeductedTD = 0;
      // SchemeRef is non-nullable, so 0 here matches its default anyway. JoinedScheme is not set
      // and stays DateTime.MinValue, which is hashed and cloned like any other value.
      this.SchemeRef = 0;
      this.EmployeeAmount = 0;
      this.EmployerAmount = 0;
      this.AVCAmount = 0;
      this.SalarySacrificeAmount = 0;
      this.EmployeeAmountAdvanced = 0;
      this.EmployerAmountAdvanced = 0;
      this.AVCAmountAdvanced = 0;
      this.SalarySacrificeAmountAdvanced = 0;
      this.Override = 0;
      this.EmployeeOverrideAmount = 0;
      this.EmployerOverrideAmount = 0;
      this.DeferredEmployeeAmount = 0;
      this.DeferredEmployerAmount = 0;
      // Loan columns start at zero like the others. The loan reference is nullable, so a zero here
      // is a real value, distinct from the null that a row with no loan data might carry.
      this.LoanReference = 0;
      this.BalanceBF = 0;
      this.BalanceCF = 0;
      this.Status = 0;
      this.AmtPaidCur = 0;
      this.AmtPaidHol = 0;
    }

    /// <summary>
    /// Gets or sets the value of the HistoryRef field.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("HistoryRef")]
    public virtual string HistoryRef { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentReference field.
    /// </summary>
    [AccessColumnSource("PaymentReference")]
    public virtual Int32 PaymentReference { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentInstance field.
    /// </summary>
    [AccessColumnSource("PaymentInstance")]
    public virtual Int16 PaymentInstance { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentStatus field.
    /// </summary>
    /// <value>
    /// U = Uncalculated
    /// C = Calculated
    /// X = Uncalculated/withheld amount
    /// N = Calculated/withheld amount
    /// H = Removed from previous pay period
    /// </value>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("PaymentStatus")]
    public virtual string PaymentStatus { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentDescription field.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("PaymentDescription")]
    public virtual string PaymentDescription { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentTaxFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("PaymentTaxFlag")]
    public virtual Int32? PaymentTaxFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentNICFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("PaymentNICFlag")]
    public virtual Int32? PaymentNICFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentPensnFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("PaymentPensnFlag")]
    public virtual Int32? PaymentPensnFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentCCAEOFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("PaymentCCAEOFlag")]
    public virtual Int32? PaymentCCAEOFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentCTAEOFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("PaymentCTAEOFlag")]
    public virtual Int32? PaymentCTAEOFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentOtherAttachFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("PaymentOtherAttachFlag")]
    public virtual Int32? PaymentOtherAttachFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentHrsNoCur field.
    /// </summary>
    [AccessColumnSource("PaymentHrsNoCur")]
    public virtual Double? PaymentHrsNoCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentHrsNoHol field.
    /// </summary>
    [AccessColumnSource("PaymentHrsNoHol")]
    public virtual Double? PaymentHrsNoHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentRateAmtCur field.
    /// </summary>
    [AccessColumnSource("PaymentRateAmtCur")]
    public virtual Double? PaymentRateAmtCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentRateAmtHol field.
    /// </summary>
    [AccessColumnSource("PaymentRateAmtHol")]
    public virtual Double? PaymentRateAmtHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentAmtCur field.
    /// </summary>
    [AccessColumnSource("PaymentAmtCur")]
    public virtual Double? PaymentAmtCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentAmtHol field.
    /// </summary>
    [AccessColumnSource("PaymentAmtHol")]
    public virtual Double? PaymentAmtHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentAmtTotal field.
    /// </summary>
    [AccessColumnSource("PaymentAmtTotal")]
    public virtual Double? PaymentAmtTotal { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentValueTD field.
    /// </summary>
    [AccessColumnSource("PaymentValueTD")]
    public virtual Double? PaymentValueTD { get; set; }

    /// <summary>
    /// Gets or sets the value of the BIKFlag field.
    /// </summary>
    [AccessColumnSource("BIKFlag")]
    public virtual Int32? BIKFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the PaymentType field.
    /// </summary>
    [AccessColumnSource("PaymentType")]
    public virtual Int16? PaymentType { get; set; }

    /// <summary>
    /// Gets or sets the value of the TrivialReason field.
    /// </summary>
    [AccessColumnSource("TrivialReason")]
    public virtual Int16? TrivialReason { get; set; }

    /// <summary>
    /// Gets or sets the value of the UncrystallisedFundsFlag field.
    /// </summary>
    /// <value>
    /// 0 - N/A
    /// 1 - Uncrystallised Funds
    /// </value>
    [AccessColumnSource("UncrystallisedFundsFlag")]
    public virtual Int32? UncrystallisedFundsFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DRFlag field.
    /// </summary>
    [AccessColumnSource("DRFlag")]
    public virtual Int32? DRFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionReference field.
    /// </summary>
    [AccessColumnSource("DeductionReference")]
    public virtual Int32? DeductionReference { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionInstance field.
    /// </summary>
    [AccessColumnSource("DeductionInstance")]
    public virtual Int16 DeductionInstance { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionStatus field.
    /// </summary>
    /// <value>
    /// U = Uncalculated
    /// C = Calculated
    /// X = Uncalculated/withheld amount
    /// N = Calculated/withheld amount
    /// H = Removed from previous pay period
    /// </value>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("DeductionStatus")]
    public virtual string DeductionStatus { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionDescription field.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("DeductionDescription")]
    public virtual string DeductionDescription { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionTaxFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("DeductionTaxFlag")]
    public virtual Int32? DeductionTaxFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionNICFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("DeductionNICFlag")]
    public virtual Int32? DeductionNICFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionPensnFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("DeductionPensnFlag")]
    public virtual Int32? DeductionPensnFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionCCAEOFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("DeductionCCAEOFlag")]
    public virtual Int32? DeductionCCAEOFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionCTAEOFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("DeductionCTAEOFlag")]
    public virtual Int32? DeductionCTAEOFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionOtherAttachFlag field.
    /// </summary>
    /// <value>
    /// 0 - Not Liable
    /// 1 - Liable
    /// 4 - Resticted - flag # 25
    /// 9 - Excluded - (controlled by flags 21,22,23,24)
    /// </value>
    [AccessColumnSource("DeductionOtherAttachFlag")]
    public virtual Int32? DeductionOtherAttachFlag { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionHrsNoCur field.
    /// </summary>
    [AccessColumnSource("DeductionHrsNoCur")]
    public virtual Double? DeductionHrsNoCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionHrsNoHol field.
    /// </summary>
    [AccessColumnSource("DeductionHrsNoHol")]
    public virtual Double? DeductionHrsNoHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionRateAmtCur field.
    /// </summary>
    [AccessColumnSource("DeductionRateAmtCur")]
    public virtual Double? DeductionRateAmtCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionRateAmtHol field.
    /// </summary>
    [AccessColumnSource("DeductionRateAmtHol")]
    public virtual Double? DeductionRateAmtHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionAmtCur field.
    /// </summary>
    [AccessColumnSource("DeductionAmtCur")]
    public virtual Double? DeductionAmtCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionAmtHol field.
    /// </summary>
    [AccessColumnSource("DeductionAmtHol")]
    public virtual Double? DeductionAmtHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionAmtTotal field.
    /// </summary>
    [AccessColumnSource("DeductionAmtTotal")]
    public virtual Double? DeductionAmtTotal { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductionValueTD field.
    /// </summary>
    [AccessColumnSource("DeductionValueTD")]
    public virtual Double? DeductionValueTD { get; set; }

    /// <summary>
    /// Gets or sets the value of the AttachReference field.
    /// </summary>
    [AccessColumnSource("AttachReference")]
    public virtual Int32 AttachReference { get; set; }

    /// <summary>
    /// Gets or sets the value of the AttachmentInstance field.
    /// </summary>
    [AccessColumnSource("AttachmentInstance")]
    public virtual Int16 AttachmentInstance { get; set; }

    /// <summary>
    /// Gets or sets the value of the DefaultDescription field.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("DefaultDescription")]
    public virtual string DefaultDescription { get; set; }

    /// <summary>
    /// Gets or sets the value of the AltDescription field.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("AltDescription")]
    public virtual string AltDescription { get; set; }

    /// <summary>
    /// Gets or sets the value of the CalcPriority field.
    /// </summary>
    [AccessColumnSource("CalcPriority")]
    public virtual Int16 CalcPriority { get; set; }

    /// <summary>
    /// Gets or sets the value of the CourtReference field.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("CourtReference")]
    public virtual string CourtReference { get; set; }

    /// <summary>
    /// Gets or sets the value of the OrderIssuedDate field.
    /// </summary>
    [AccessColumnSource("OrderIssuedDate")]
    public virtual DateTime? OrderIssuedDate { get; set; }

    /// <summary>
    /// Gets or sets the value of the AdminCostTD field.
    /// </summary>
    [AccessColumnSource("AdminCostTD")]
    public virtual Double? AdminCostTD { get; set; }

    /// <summary>
    /// Gets or sets the value of the PredTotalAmt field.
    /// </summary>
    [AccessColumnSource("PredTotalAmt")]
    public virtual Double? PredTotalAmt { get; set; }

    /// <summary>
    /// Gets or sets the value of the ProtdEarns field.
    /// </summary>
    [AccessColumnSource("ProtdEarns")]
    public virtual Double? ProtdEarns { get; set; }

    /// <summary>
    /// Gets or sets the value of the ProtdEarnsCF field.
    /// </summary>
    [AccessColumnSource("ProtdEarnsCF")]
    public virtual Double? ProtdEarnsCF { get; set; }

    /// <summary>
    /// Gets or sets the value of the AttachTD field.
    /// </summary>
    [AccessColumnSource("AttachTD")]
    public virtual Double? AttachTD { get; set; }

    /// <summary>
    /// Gets or sets the value of the AttachCF field.
    /// </summary>
    [AccessColumnSource("AttachCF")]
    public virtual Double? AttachCF { get; set; }

    /// <summary>
    /// Gets or sets the value of the AttachCFCur field.
    /// </summary>
    [AccessColumnSource("AttachCFCur")]
    public virtual Double? AttachCFCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the ProtdEarnsCFCur field.
    /// </summary>
    [AccessColumnSource("ProtdEarnsCFCur")]
    public virtual Double? ProtdEarnsCFCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the AmtPercCur field.
    /// </summary>
    [AccessColumnSource("AmtPercCur")]
    public virtual Double? AmtPercCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the ProtdEarnsCur field.
    /// </summary>
    [AccessColumnSource("ProtdEarnsCur")]
    public virtual Double? ProtdEarnsCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the AmtDednCur field.
    /// </summary>
    [AccessColumnSource("AmtDednCur")]
    public virtual Double? AmtDednCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the AttachEarnsCur field.
    /// </summary>
    [AccessColumnSource("AttachEarnsCur")]
    public virtual Double? AttachEarnsCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the AmtPercHol field.
    /// </summary>
    [AccessColumnSource("AmtPercHol")]
    public virtual Double? AmtPercHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the ProtdEarnsHol field.
    /// </summary>
    [AccessColumnSource("ProtdEarnsHol")]
    public virtual Double? ProtdEarnsHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the AmtDednHol field.
    /// </summary>
    [AccessColumnSource("AmtDednHol")]
    public virtual Double? AmtDednHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the AttachEarnsHol field.
    /// </summary>
    [AccessColumnSource("AttachEarnsHol")]
    public virtual Double? AttachEarnsHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the TotalProtdEarns field.
    /// </summary>
    [AccessColumnSource("TotalProtdEarns")]
    public virtual Double? TotalProtdEarns { get; set; }

    /// <summary>
    /// Gets or sets the value of the TotalAmtDedn field.
    /// </summary>
    [AccessColumnSource("TotalAmtDedn")]
    public virtual Double? TotalAmtDedn { get; set; }

    /// <summary>
    /// Gets or sets the value of the TotalAttachEarns field.
    /// </summary>
    [AccessColumnSource("TotalAttachEarns")]
    public virtual Double? TotalAttachEarns { get; set; }

    /// <summary>
    /// Gets or sets the value of the AdminCostCharged field.
    /// </summary>
    [AccessColumnSource("AdminCostCharged")]
    public virtual Double? AdminCostCharged { get; set; }

    /// <summary>
    /// Gets or sets the value of the TotalDeductedTD field.
    /// </summary>
    [AccessColumnSource("TotalDeductedTD")]
    public virtual Double? TotalDeductedTD { get; set; }

    /// <summary>
    /// Gets or sets the value of the SchemeRef field.
    /// </summary>
    [AccessColumnSource("SchemeRef")]
    public virtual Int16 SchemeRef { get; set; }

    /// <summary>
    /// Gets or sets the value of the JoinedScheme field.
    /// </summary>
    [AccessColumnSource("JoinedScheme")]
    public virtual DateTime JoinedScheme { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployeeAmount field.
    /// </summary>
    [AccessColumnSource("EmployeeAmount")]
    public virtual Double? EmployeeAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployerAmount field.
    /// </summary>
    [AccessColumnSource("EmployerAmount")]
    public virtual Double? EmployerAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the AVCAmount field.
    /// </summary>
    [AccessColumnSource("AVCAmount")]
    public virtual Double? AVCAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployeeAPCAmount field.
    /// </summary>
    [AccessColumnSource("EmployeeAPCAmount")]
    public virtual Double? EmployeeAPCAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployerAPCAmount field.
    /// </summary>
    [AccessColumnSource("EmployerAPCAmount")]
    public virtual Double? EmployerAPCAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the SalarySacrificeAmount field.
    /// </summary>
    [AccessColumnSource("SalarySacrificeAmount")]
    public virtual Double? SalarySacrificeAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployeeAmountAdvanced field.
    /// </summary>
    [AccessColumnSource("EmployeeAmountAdvanced")]
    public virtual Double? EmployeeAmountAdvanced { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployerAmountAdvanced field.
    /// </summary>
    [AccessColumnSource("EmployerAmountAdvanced")]
    public virtual Double? EmployerAmountAdvanced { get; set; }

    /// <summary>
    /// Gets or sets the value of the AVCAmountAdvanced field.
    /// </summary>
    [AccessColumnSource("AVCAmountAdvanced")]
    public virtual Double? AVCAmountAdvanced { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployeeAPCAmountAdvanced field.
    /// </summary>
    [AccessColumnSource("EmployeeAPCAmountAdvanced")]
    public virtual Double? EmployeeAPCAmountAdvanced { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployerAPCAmountAdvanced field.
    /// </summary>
    [AccessColumnSource("EmployerAPCAmountAdvanced")]
    public virtual Double? EmployerAPCAmountAdvanced { get; set; }

    /// <summary>
    /// Gets or sets the value of the SalarySacrificeAmountAdvanced field.
    /// </summary>
    [AccessColumnSource("SalarySacrificeAmountAdvanced")]
    public virtual Double? SalarySacrificeAmountAdvanced { get; set; }

    /// <summary>
    /// Gets or sets the value of the SCONRef field.
    /// </summary>
    [AccessColumnSource("SCONRef")]
    public virtual string SCONRef { get; set; }

    /// <summary>
    /// Gets or sets the value of the PensionDescription field.
    /// </summary>
    [AccessColumnSource("PensionDescription")]
    public virtual string PensionDescription { get; set; }

    /// <summary>
    /// Gets or sets the value of the Override field.
    /// </summary>
    [AccessColumnSource("Override")]
    public virtual Int16? Override { get; set; }

    /// <summary>
    /// Gets or sets the value of the OverrideDescription field.
    /// </summary>
    [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
    [AccessColumnSource("OverrideDescription")]
    public virtual string OverrideDescription { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployeeOverrideAmount field.
    /// </summary>
    [AccessColumnSource("EmployeeOverrideAmount")]
    public virtual Double? EmployeeOverrideAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the EmployerOverrideAmount field.
    /// </summary>
    [AccessColumnSource("EmployerOverrideAmount")]
    public virtual Double? EmployerOverrideAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeductDeferredAmounts field.
    /// </summary>
    [AccessColumnSource("DeductDeferredAmounts")]
    public virtual Int32? DeductDeferredAmounts { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeferredEmployeeAmount field.
    /// </summary>
    [AccessColumnSource("DeferredEmployeeAmount")]
    public virtual Double? DeferredEmployeeAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the DeferredEmployerAmount field.
    /// </summary>
    [AccessColumnSource("DeferredEmployerAmount")]
    public virtual Double? DeferredEmployerAmount { get; set; }

    /// <summary>
    /// Gets or sets the value of the LoanReference field.
    /// </summary>
    [AccessColumnSource("LoanReference")]
    public virtual Int32? LoanReference { get; set; }

    /// <summary>
    /// Gets or sets the value of the BalanceBF field.
    /// </summary>
    [AccessColumnSource("BalanceBF")]
    public virtual Double? BalanceBF { get; set; }

    /// <summary>
    /// Gets or sets the value of the BalanceCF field.
    /// </summary>
    [AccessColumnSource("BalanceCF")]
    public virtual Double? BalanceCF { get; set; }

    /// <summary>
    /// Gets or sets the value of the Status field.
    /// </summary>
    [AccessColumnSource("Status")]
    public virtual Int32? Status { get; set; }

    /// <summary>
    /// Gets or sets the value of the AmtPaidCur field.
    /// </summary>
    [AccessColumnSource("AmtPaidCur")]
    public virtual Double? AmtPaidCur { get; set; }

    /// <summary>
    /// Gets or sets the value of the AmtPaidHol field.
    /// </summary>
    [AccessColumnSource("AmtPaidHol")]
    public virtual Double? AmtPaidHol { get; set; }

    /// <summary>
    /// Gets or sets the value of the LoanDescription field.
    /// </summary>
    [AccessColumnSource("LoanDescription")]
    public virtual string LoanDescription { get; set; }

    /// <summary>
    /// Creates a shallow copy of the current system object.
    /// </summary>
    /// <returns>A shallow copy.</returns>
    public virtual object Clone()
    {
      // The copy gets its own fresh identifier and parent from the field initializers, because UID
      // and Parent are not among the copied members. The clone therefore shares no identifier with
      // the source, and the source UID value is not carried over.
      return new ViewEmployeePayElementHistoryEntity
      {
				HistoryRef = this.HistoryRef,
				PaymentReference = this.PaymentReference,
				PaymentInstance = this.PaymentInstance,
				PaymentStatus = this.PaymentStatus,
				PaymentDescription = this.PaymentDescription,
				PaymentTaxFlag = this.PaymentTaxFlag,
				PaymentNICFlag = this.PaymentNICFlag,
				PaymentPensnFlag = this.PaymentPensnFlag,
				PaymentCCAEOFlag = this.PaymentCCAEOFlag,
				PaymentCTAEOFlag = this.PaymentCTAEOFlag,
				PaymentOtherAttachFlag = this.PaymentOtherAttachFlag,
				PaymentHrsNoCur = this.PaymentHrsNoCur,
				PaymentHrsNoHol = this.PaymentHrsNoHol,
				PaymentRateAmtCur = this.PaymentRateAmtCur,
				PaymentRateAmtHol = this.PaymentRateAmtHol,
				PaymentAmtCur = this.PaymentAmtCur,
				PaymentAmtHol = this.PaymentAmtHol,
				PaymentAmtTotal = this.PaymentAmtTotal,
				PaymentValueTD = this.PaymentValueTD,
				BIKFlag = this.BIKFlag,
				PaymentType = this.PaymentType,
				TrivialReason = this.TrivialReason,
				UncrystallisedFundsFlag = this.UncrystallisedFundsFlag,
				DRFlag = this.DRFlag,
				DeductionReference = this.DeductionReference,
				DeductionInstance = this.DeductionInstance,
				DeductionStatus = this.DeductionStatus,
				DeductionDescription = this.DeductionDescription,
				DeductionTaxFlag = this.DeductionTaxFlag,
				DeductionNICFlag = this.DeductionNICFlag,
				DeductionPensnFlag = this.DeductionPensnFlag,
				DeductionCCAEOFlag = this.DeductionCCAEOFlag,
				DeductionCTAEOFlag = this.DeductionCTAEOFlag,
				DeductionOtherAttachFlag = this.DeductionOtherAttachFlag,
				DeductionHrsNoCur = this.DeductionHrsNoCur,
				DeductionHrsNoHol = this.DeductionHrsNoHol,
				DeductionRateAmtCur = this.DeductionRateAmtCur,
				DeductionRateAmtHol = this.DeductionRateAmtHol,
				DeductionAmtCur = this.DeductionAmtCur,
				DeductionAmtHol = this.DeductionAmtHol,
				DeductionAmtTotal = this.DeductionAmtTotal,
				DeductionValueTD = this.DeductionValueTD,
				AttachReference = this.AttachReference,
				AttachmentInstance = this.AttachmentInstance,
				DefaultDescription = this.DefaultDescription,
				AltDescription = this.AltDescription,
				CalcPriority = this.CalcPriority,
				CourtReference = this.CourtReference,
				OrderIssuedDate = this.OrderIssuedDate,
				AdminCostTD = this.AdminCostTD,
				PredTotalAmt = this.PredTotalAmt,
				ProtdEarns = this.ProtdEarns,
				ProtdEarnsCF = this.ProtdEarnsCF,
				AttachTD = this.AttachTD,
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
				AdminCostCharged = this.AdminCostCharged,
				TotalDeductedTD = this.TotalDeductedTD,
				SchemeRef = this.SchemeRef,
				JoinedScheme = this.JoinedScheme,
				EmployeeAmount = this.EmployeeAmount,
				EmployerAmount = this.EmployerAmount,
				AVCAmount = this.AVCAmount,
				EmployeeAPCAmount = this.EmployeeAPCAmount,
				EmployerAPCAmount = this.EmployerAPCAmount,
				SalarySacrificeAmount = this.SalarySacrificeAmount,
				EmployeeAmountAdvanced = this.EmployeeAmountAdvanced,
				EmployerAmountAdvanced = this.EmployerAmountAdvanced,
				AVCAmountAdvanced = this.AVCAmountAdvanced,
				EmployeeAPCAmountAdvanced = this.EmployeeAPCAmountAdvanced,
				EmployerAPCAmountAdvanced = this.EmployerAPCAmountAdvanced,
				SalarySacrificeAmountAdvanced = this.SalarySacrificeAmountAdvanced,
				SCONRef = this.SCONRef,
				PensionDescription = this.PensionDescription,
				Override = this.Override,
				OverrideDescription = this.OverrideDescription,
				EmployeeOverrideAmount = this.EmployeeOverrideAmount,
				EmployerOverrideAmount = this.EmployerOverrideAmount,
				DeductDeferredAmounts = this.DeductDeferredAmounts,
				DeferredEmployeeAmount = this.DeferredEmployeeAmount,
				DeferredEmployerAmount = this.DeferredEmployerAmount,
				LoanReference = this.LoanReference,
				BalanceBF = this.BalanceBF,
				BalanceCF = this.BalanceCF,
				Status = this.Status,
				AmtPaidCur = this.AmtPaidCur,
				AmtPaidHol = this.AmtPaidHol,
				LoanDescription = this.LoanDescription
      };
    }
				
    /// <summary>
    /// The hash covers only the column properties, not UID or Parent. Two instances with equal
    /// column values but different identifiers therefore hash the same. A column added to the class
    /// and not added here does not affect the hash, so two rows that differ only in that column
    /// collide.
    /// </summary>
    public override int GetHashCode()
    {
      // Wraparound on overflow is intended. Combining about a hundred values will exceed the Int32
      // range, and the unchecked block makes the arithmetic wrap instead of throwing
      // OverflowException, even when the project is built with overflow checking.
      unchecked
      {
        // Seed value for the running hash. Changing it changes every hash produced, which matters
        // only if hashes are stored or compared across processes.
        int hash = 37;
            
				// Each call folds one value into hash through the ref parameter, so the order of
				// these calls is part of the result. Reordering two lines changes the hash of the
				// same data, and moving a value between two positions can make different rows hash
				// alike.
				Entity.Hash(ref hash, this.HistoryRef);
				Entity.Hash(ref hash, this.PaymentReference);
				Entity.Hash(ref hash, this.PaymentInstance);
				Entity.Hash(ref hash, this.PaymentStatus);
				Entity.Hash(ref hash, this.PaymentDescription);
				Entity.Hash(ref hash, this.PaymentTaxFlag);
				Entity.Hash(ref hash, this.PaymentNICFlag);
				Entity.Hash(ref hash, this.PaymentPensnFlag);
				Entity.Hash(ref hash, this.PaymentCCAEOFlag);
				Entity.Hash(ref hash, this.PaymentCTAEOFlag);
				Entity.Hash(ref hash, this.PaymentOtherAttachFlag);
				Entity.Hash(ref hash, this.PaymentHrsNoCur);
				Entity.Hash(ref hash, this.PaymentHrsNoHol);
				Entity.Hash(ref hash, this.PaymentRateAmtCur);
				Entity.Hash(ref hash, this.PaymentRateAmtHol);
				Entity.Hash(ref hash, this.PaymentAmtCur);
				Entity.Hash(ref hash, this.PaymentAmtHol);
				Entity.Hash(ref hash, this.PaymentAmtTotal);
				Entity.Hash(ref hash, this.PaymentValueTD);
				Entity.Hash(ref hash, this.BIKFlag);
				Entity.Hash(ref hash, this.PaymentType);
				Entity.Hash(ref hash, this.TrivialReason);
				Entity.Hash(ref hash, this.UncrystallisedFundsFlag);
				Entity.Hash(ref hash, this.DRFlag);
				Entity.Hash(ref hash, this.DeductionReference);
				Entity.Hash(ref hash, this.DeductionInstance);
				Entity.Hash(ref hash, this.DeductionStatus);
				Entity.Hash(ref hash, this.DeductionDescription);
				Entity.Hash(ref hash, this.DeductionTaxFlag);
				Entity.Hash(ref hash, this.DeductionNICFlag);
				Entity.Hash(ref hash, this.DeductionPensnFlag);
				Entity.Hash(ref hash, this.DeductionCCAEOFlag);
				Entity.Hash(ref hash, this.DeductionCTAEOFlag);
				Entity.Hash(ref hash, this.DeductionOtherAttachFlag);
				Entity.Hash(ref hash, this.DeductionHrsNoCur);
				Entity.Hash(ref hash, this.DeductionHrsNoHol);
				Entity.Hash(ref hash, this.DeductionRateAmtCur);
				Entity.Hash(ref hash, this.DeductionRateAmtHol);
				Entity.Hash(ref hash, this.DeductionAmtCur);
				Entity.Hash(ref hash, this.DeductionAmtHol);
				Entity.Hash(ref hash, this.DeductionAmtTotal);
				Entity.Hash(ref hash, this.DeductionValueTD);
				Entity.Hash(ref hash, this.AttachReference);
				Entity.Hash(ref hash, this.AttachmentInstance);
				Entity.Hash(ref hash, this.DefaultDescription);
				Entity.Hash(ref hash, this.AltDescription);
				Entity.Hash(ref hash, this.CalcPriority);
				Entity.Hash(ref hash, this.CourtReference);
				// Nullable dates and numbers are passed as they are, so null and zero are separate
				// inputs. A row whose amount is null can hash differently from one whose amount is
				// 0, and the constructor's zero defaults make that difference visible.
				Entity.Hash(ref hash, this.OrderIssuedDate);
				Entity.Hash(ref hash, this.AdminCostTD);
				Entity.Hash(ref hash, this.PredTotalAmt);
				Entity.Hash(ref hash, this.ProtdEarns);
				Entity.Hash(ref hash, this.ProtdEarnsCF);
				Entity.Hash(ref hash, this.AttachTD);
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
				Entity.Hash(ref hash, this.AdminCostCharged);
				Entity.Hash(ref hash, this.TotalDeductedTD);
				Entity.Hash(ref hash, this.SchemeRef);
				// JoinedScheme is non-nullable and is always folded in. An instance that never had
				// it set contributes DateTime.MinValue.
				Entity.Hash(ref hash, this.JoinedScheme);
				Entity.Hash(ref hash, this.EmployeeAmount);
				Entity.Hash(ref hash, this.EmployerAmount);
				Entity.Hash(ref hash, this.AVCAmount);
				Entity.Hash(ref hash, this.EmployeeAPCAmount);
				Entity.Hash(ref hash, this.EmployerAPCAmount);
				Entity.Hash(ref hash, this.SalarySacrificeAmount);
				Entity.Hash(ref hash, this.EmployeeAmountAdvanced);
				Entity.Hash(ref hash, this.EmployerAmountAdvanced);
				Entity.Hash(ref hash, this.AVCAmountAdvanced);
				Entity.Hash(ref hash, this.EmployeeAPCAmountAdvanced);
				Entity.Hash(ref hash, this.EmployerAPCAmountAdvanced);
				Entity.Hash(ref hash, this.SalarySacrificeAmountAdvanced);
				Entity.Hash(ref hash, this.SCONRef);
				Entity.Hash(ref hash, this.PensionDescription);
				Entity.Hash(ref hash, this.Override);
				Entity.Hash(ref hash, this.OverrideDescription);
				Entity.Hash(ref hash, this.EmployeeOverrideAmount);
				Entity.Hash(ref hash, this.EmployerOverrideAmount);
				Entity.Hash(ref hash, this.DeductDeferredAmounts);
				Entity.Hash(ref hash, this.DeferredEmployeeAmount);
				Entity.Hash(ref hash, this.DeferredEmployerAmount);
				Entity.Hash(ref hash, this.LoanReference);
				Entity.Hash(ref hash, this.BalanceBF);
				Entity.Hash(ref hash, this.BalanceCF);
				Entity.Hash(ref hash, this.Status);
				Entity.Hash(ref hash, this.AmtPaidCur);
				Entity.Hash(ref hash, this.AmtPaidHol);
				Entity.Hash(ref hash, this.LoanDescription);
        // The value may be negative after wraparound. Callers must not assume a non-negative hash.
        return hash;
      }
    }

    /// <summary>
    /// Validates this instance.
    /// </summary>
    /// <returns>A collection of <c>ValidationResult</c> containing any validations errors.</returns>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // Reads through the virtual UID property, so an override is respected. The test is true only
      // when null was assigned through UID and no later Parent assignment has put back a fresh
      // identifier.
      if (this.UID == null)
      {
        // The missing-UID result is yielded first and validation still goes on, so callers receive
        // this error together with any attribute errors rather than instead of them. The null UID
        // and the current Parent are passed along with the message so the caller can tell which
        // record failed.
        yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
      }
      
      // Attribute-level checks, such as the StringLength rules on the string columns, come from
      // the shared validator. Its results are passed through lazily, so nothing is checked until
      // the caller enumerates the returned sequence. If the caller stops enumerating early, the
      // remaining checks never run.
      foreach (var valResult in EntityValidator.Validate(this, validationContext))
      {
        // Results are yielded one at a time and in the order the shared validator produces them.
        // An exception thrown by that validator surfaces during enumeration, not when Validate is
        // called.
        yield return valResult;
      }
    }
  }
}
