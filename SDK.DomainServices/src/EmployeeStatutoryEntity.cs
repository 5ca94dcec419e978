/*
 * Holds one employee's statutory payment record: dates, flags, pay rates, week counts and running
 * totals, each bound to a table column by an AccessColumnSource attribute. The record's key and
 * its employee link are one number: the Parent getter copies it out of the UID, and the Parent
 * setter writes it back into the UID. The constructor fills the counts and amounts with zeros so a
 * fresh record carries values. Validate checks the key first and then hands the entity to
 * EntityValidator. Clone and GetHashCode each walk the same list of mapped columns and must be
 * kept in step when a column is added.
 */
using System;
using System.Collections.Generic;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  /// <summary>
  /// Persisted to sgtbl_EmployeeStatutory; each record belongs to one employee and shares that
  /// employee's reference as its own key reference.
  /// </summary>
  [AccessTableSource("sgtbl_EmployeeStatutory")]
  [System.ComponentModel.DataAnnotations.MetadataType(typeof(EmployeeStatutoryEntityMetadata))]
  public class EmployeeStatutoryEntity : IDomainEntity, IDomainEntityAccessLevel
  {
    #region Fields

    /// <summary>
    /// Holds the key; its Reference also serves as the employee's reference. The UID setter can set
    /// it to null, which Validate then reports.
    /// </summary>
    private EmployeeStatutoryIdentifier uid = new EmployeeStatutoryIdentifier();
    /// <summary>
    /// A single EmployeeIdentifier instance handed out by every Parent read. Its Reference is
    /// overwritten from uid on each read, so a value written to it directly is lost at the next
    /// read.
    /// </summary>
    private EmployeeIdentifier parent = new EmployeeIdentifier();

    #endregion

    #region Constructors

    /// <summary>
    /// Numeric and flag columns start at zero or false so a new record holds values rather than
    /// nulls. RecalculateEntitlementFlag starts true, so entitlement is worked out on the first
    /// pass.
    /// </summary>
    public EmployeeStatutoryEntity()
    {
      // Dates, the partner name strings and PaymentPeriod are not set here, so they start as null
      // on a new record.
      ManualPaymentFlag = false;
      WeeksWorked = 0;
      WeeksTradeDispute = 0;
      AverageWeeklyPay = 0.0;
      EvidenceReceivedFlag = false;
      PrematureBirthFlag = false;
      StartedBySicknessFlag = false;
      RecalculateEntitlementFlag = true;
      StandardPayRate = 0.0;
      HigherPayRate = 0.0;
      StandardPayWeeks = 0;
      HigherPayWeeks = 0;
      StandardPayRatePreviousYear = 0.0;
      HigherPayRatePreviousYear = 0.0;
      StandardPayWeeksPreviousYear = 0;
      HigherPayWeeksPreviousYear = 0;
      TotalPaidToDate = 0.0;
      WeeksPaidToDate = 0.0;
      TotalRecoveredToDate = 0.0;
      TotalCompensationToDate = 0.0;
      TotalToPay = 0.0;
      WeeksToPay = 0.0;
      TotalToRecover = 0.0;
      TotalCompensation = 0.0;
      KITDays = 0;
      WeeksWorkedThisPeriod = 0;
      KITDaysThisPeriod = 0;
      SPLiTDays = 0;
      SPLiTDaysThisPeriod = 0;
      // ShPPDeclaration is a plain bool like the other flags, so it starts false and cannot hold
      // null.
      ShPPDeclaration = false;
      ShPPWeeksAvailable = 0;
      ShPPWeeksToTake = 0;
      ShPPWeeksTakenTD = 0;
      InstantShPPDaysToTake = 0.0;
      // -1 marks that shared parental pay has not been invoked from anywhere yet, unlike the zero
      // default used for the other counts.
      ShPPInvokedFrom = -1;
      DaysWorked1stAbsence = 0;
      DaysWorked2ndAbsence = 0;
    }

    #endregion

    #region Properties

    /// <summary>
    /// The setter casts, so assigning any other IIdentifier type throws InvalidCastException;
    /// assigning null is allowed and is what Validate reports.
    /// </summary>
    public virtual IIdentifier UID
    {
      // Returns the concrete identifier as IIdentifier; after UID = null this returns null.
      get { return uid; }
      set { uid = (EmployeeStatutoryIdentifier)value; }
    }

    /// <summary>
    /// The parent is not stored on its own: the getter copies the reference from the UID each time,
    /// so the employee reference and the statutory record reference always match.
    /// </summary>
    public virtual IParentIdentifier Parent
    {
      get
      {
        // With uid null the copy is skipped, so the stale value survives. For example, if UID held
        // Reference 42 and a Parent read copied it, then after UID = null, Parent still reports
        // 42.
        if (uid != null)
          parent.Reference = uid.Reference;
        // The same instance is returned on every call, so holders of an earlier result see later
        // reference changes.
        return parent;
      }
      // The setter writes into uid rather than into the parent field, so the next get picks it up.
      // For example, assigning an employee with Reference 7 sets uid.Reference to 7, and the next
      // Parent read returns 7.
      set
      {
        // Setting a parent on a record whose UID was nulled creates a fresh identifier first, so
        // the reference has somewhere to go.
        if (uid == null)
          uid = new EmployeeStatutoryIdentifier();
        // A null parent resets the reference to 0. A parent of another identifier type makes the
        // as-cast yield null and throws NullReferenceException.
        uid.Reference = value != null ? (value as EmployeeIdentifier).Reference : 0;
      }
    }

    /// <summary>
    /// Always true, even when uid is null and Parent only carries a stale or zero reference.
    /// </summary>
    public virtual bool HasParent { get { return true; } }

    /// <summary>
    /// Names the type the UID setter casts to; passing any other identifier type to UID fails that
    /// cast.
    /// </summary>
    public virtual Type IdentityType { get { return typeof(EmployeeStatutoryIdentifier); } }

    /// <summary>
    /// Names the type the Parent setter expects; this must stay EmployeeIdentifier to match that
    /// as-cast.
    /// </summary>
    public virtual Type ParentIdentityType { get { return typeof(EmployeeIdentifier); } }

    /// <summary>
    /// AccessLevel has no column attribute, so, like PaymentPeriod, it is neither copied by Clone
    /// nor hashed.
    /// </summary>
    public virtual short? AccessLevel { get; set; }

    /// <summary>
    /// PaymentPeriod has no column attribute, so it is left out of Clone and GetHashCode.
    /// </summary>
    public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }

    /// <summary>
    /// The attribute names the table column. Several column names differ from their property names
    /// (RecalcEntitlementFlag, the PrvYr, TD and PartnerNINO columns), so the column must be read
    /// from the attribute and not derived from the property name.
    /// </summary>
    [AccessColumnSource("ManualPaymentFlag")]
    public virtual bool ManualPaymentFlag { get; set; }

    [AccessColumnSource("MatchingDate")]
    public virtual DateTime? MatchingDate { get; set; }

    [AccessColumnSource("BabyDueDate")]
    public virtual DateTime? BabyDueDate { get; set; }

    [AccessColumnSource("BabyDeliveredDate")]
    public virtual DateTime? BabyDeliveredDate { get; set; }

    [AccessColumnSource("EndedWorkDate")]
    public virtual DateTime? EndedWorkDate { get; set; }

    [AccessColumnSource("ReturnedWorkDate")]
    public virtual DateTime? ReturnedWorkDate { get; set; }

    /// <summary>
    /// Week counts are short?, so they hold whole weeks in the short range, and null means no
    /// value.
    /// </summary>
    [AccessColumnSource("WeeksWorked")]
    public virtual short? WeeksWorked { get; set; }

    [AccessColumnSource("WeeksTradeDispute")]
    public virtual short? WeeksTradeDispute { get; set; }

    [AccessColumnSource("AverageWeeklyPay")]
    public virtual double? AverageWeeklyPay { get; set; }

    /// <summary>
    /// The flags are plain bool, so unlike the nullable counts and amounts they cannot record a
    /// missing value.
    /// </summary>
    [AccessColumnSource("EvidenceReceivedFlag")]
    public virtual bool EvidenceReceivedFlag { get; set; }

    [AccessColumnSource("PrematureBirthFlag")]
    public virtual bool PrematureBirthFlag { get; set; }

    [AccessColumnSource("StartedBySicknessFlag")]
    public virtual bool StartedBySicknessFlag { get; set; }

    [AccessColumnSource("RecalcEntitlementFlag")]
    public virtual bool RecalculateEntitlementFlag { get; set; }

    [AccessColumnSource("StandardPayRate")]
    public virtual double? StandardPayRate { get; set; }

    [AccessColumnSource("HigherPayRate")]
    public virtual double? HigherPayRate { get; set; }

    [AccessColumnSource("StandardPayWeeks")]
    public virtual short? StandardPayWeeks { get; set; }

    [AccessColumnSource("HigherPayWeeks")]
    public virtual short? HigherPayWeeks { get; set; }

    /// <summary>
    /// The PrvYr columns hold a second set of rates and week counts beside the current ones. Both
    /// sets are initialised to zero and both are cloned and hashed.
    /// </summary>
    [AccessColumnSource("StandardPayRatePrvYr")]
    public virtual double? StandardPayRatePreviousYear { get; set; }

    [AccessColumnSource("HigherPayRatePrvYr")]
    public virtual double? HigherPayRatePreviousYear { get; set; }

    [AccessColumnSource("StandardPayWeeksPrvYr")]
    public virtual short? StandardPayWeeksPreviousYear { get; set; }

    [AccessColumnSource("HigherPayWeeksPrvYr")]
    public virtual short? HigherPayWeeksPreviousYear { get; set; }

    [AccessColumnSource("PaymentStartDate")]
    public virtual DateTime? PaymentStartDate { get; set; }

    [AccessColumnSource("QualifyingWeek")]
    public virtual DateTime? QualifyingWeek { get; set; }

    /// <summary>
    /// The to-date totals sit beside TotalToPay and the other current-run amounts.
    /// </summary>
    [AccessColumnSource("TotalPaidTD")]
    public virtual double? TotalPaidToDate { get; set; }

    /// <summary>
    /// WeeksPaidToDate and WeeksToPay are double, unlike the short week counts, so they can carry
    /// part weeks such as 2.5.
    /// </summary>
    [AccessColumnSource("WeeksPaidTD")]
    public virtual double? WeeksPaidToDate { get; set; }

    [AccessColumnSource("TotalRecoveredTD")]
    public virtual double? TotalRecoveredToDate { get; set; }

    [AccessColumnSource("TotalCompensationTD")]
    public virtual double? TotalCompensationToDate { get; set; }

    [AccessColumnSource("TotalToPay")]
    public virtual double? TotalToPay { get; set; }

    [AccessColumnSource("WeeksToPay")]
    public virtual double? WeeksToPay { get; set; }

    [AccessColumnSource("TotalToRecover")]
    public virtual double? TotalToRecover { get; set; }

    [AccessColumnSource("TotalCompensation")]
    public virtual double? TotalCompensation { get; set; }

    [AccessColumnSource("KITDays")]
    public virtual short? KITDays { get; set; }

    [AccessColumnSource("WeeksWorkedThisPeriod")]
    public virtual short? WeeksWorkedThisPeriod { get; set; }

    [AccessColumnSource("KITDaysThisPeriod")]
    public virtual short? KITDaysThisPeriod { get; set; }

    /// <summary>
    /// The partner name and number strings stay null until set. Clone copies the references, and
    /// GetHashCode hashes them even when null.
    /// </summary>
    [AccessColumnSource("PartnerForenames")]
    public virtual string PartnerForenames { get; set; }

    [AccessColumnSource("PartnerSurname")]
    public virtual string PartnerSurname { get; set; }

    [AccessColumnSource("PartnerNINO")]
    public virtual string PartnerNINumber { get; set; }

    [AccessColumnSource("SPLiTDays")]
    public virtual short? SPLiTDays { get; set; }

    [AccessColumnSource("SPLiTDaysThisPeriod")]
    public virtual short? SPLiTDaysThisPeriod { get; set; }

    [AccessColumnSource("ShPPDeclaration")]
    public virtual bool ShPPDeclaration { get; set; }

    [AccessColumnSource("ShPPWeeksAvailable")]
    public virtual short? ShPPWeeksAvailable { get; set; }

    [AccessColumnSource("ShPPWeeksToTake")]
    public virtual short? ShPPWeeksToTake { get; set; }

    [AccessColumnSource("ShPPWeeksTakenTD")]
    public virtual short? ShPPWeeksTakenTD { get; set; }

    /// <summary>
    /// InstantShPPDaysToTake is a double, so it can hold part days, while the other ShPP counts are
    /// short.
    /// </summary>
    [AccessColumnSource("InstantShPPDaysToTake")]
    public virtual double? InstantShPPDaysToTake { get; set; }

    /// <summary>
    /// A record built by the constructor holds -1 here. A cloned or loaded record keeps whatever
    /// the source value was, including null.
    /// </summary>
    [AccessColumnSource("ShPPInvokedFrom")]
    public virtual short? ShPPInvokedFrom { get; set; }

    [AccessColumnSource("DateOfDeath")]
    public virtual DateTime? DateOfDeath { get; set; }

    /// <summary>
    /// EndedWork2ndAbsence pairs with DaysWorked2ndAbsence, as EndedWorkDate pairs with
    /// DaysWorked1stAbsence.
    /// </summary>
    [AccessColumnSource("EndedWork2ndAbsence")]
    public virtual DateTime? EndedWork2ndAbsence { get; set; }

    [AccessColumnSource("DaysWorked1stAbsence")]
    public virtual short? DaysWorked1stAbsence { get; set; }

    [AccessColumnSource("DaysWorked2ndAbsence")]
    public virtual short? DaysWorked2ndAbsence { get; set; }

    #endregion

    #region Interface Implementation

    /// <summary>
    /// The UID check comes first so a missing key is reported even if attribute validation also
    /// fails; results are yielded lazily, so nothing runs until the caller enumerates.
    /// </summary>
    public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
    {
      // Building the result reads Parent, which copies uid's reference into the parent field as a
      // side effect. When UID is null here, the result carries the parent's last reference.
      if (UID == null)
        yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);

      //call any custom validation methods
      foreach (ValidationResult validationResult in EntityValidator.Validate<EmployeeStatutoryEntity>(this, validationContext))
        yield return validationResult;
    }

    #endregion

    #region Object Overrides

    /// <summary>
    /// Copies only the mapped column values. The clone keeps the new, default identifier, so it
    /// does not share the source's key or parent reference.
    /// </summary>
    public virtual object Clone()
    {
      // The initializer runs after the constructor, so every constructor default is replaced by
      // the source's value, nulls included. For example, a source with WeeksWorked null gives a
      // clone with null, not 0, and ShPPInvokedFrom is copied rather than reset to -1.
      return new EmployeeStatutoryEntity()
      {
        ManualPaymentFlag = this.ManualPaymentFlag,
        MatchingDate = this.MatchingDate,
        BabyDueDate = this.BabyDueDate,
        BabyDeliveredDate = this.BabyDeliveredDate,
        EndedWorkDate = this.EndedWorkDate,
        ReturnedWorkDate = this.ReturnedWorkDate,
        WeeksWorked = this.WeeksWorked,
        WeeksTradeDispute = this.WeeksTradeDispute,
        AverageWeeklyPay = this.AverageWeeklyPay,
        EvidenceReceivedFlag = this.EvidenceReceivedFlag,
        PrematureBirthFlag = this.PrematureBirthFlag,
        StartedBySicknessFlag = this.StartedBySicknessFlag,
        RecalculateEntitlementFlag = this.RecalculateEntitlementFlag,
        StandardPayRate = this.StandardPayRate,
        HigherPayRate = this.HigherPayRate,
        StandardPayWeeks = this.StandardPayWeeks,
        HigherPayWeeks = this.HigherPayWeeks,
        StandardPayRatePreviousYear = this.StandardPayRatePreviousYear,
        HigherPayRatePreviousYear = this.HigherPayRatePreviousYear,
        StandardPayWeeksPreviousYear = this.StandardPayWeeksPreviousYear,
        HigherPayWeeksPreviousYear = this.HigherPayWeeksPreviousYear,
        PaymentStartDate = this.PaymentStartDate,
        QualifyingWeek = this.QualifyingWeek,
        TotalPaidToDate = this.TotalPaidToDate,
        WeeksPaidToDate = this.WeeksPaidToDate,
        TotalRecoveredToDate = this.TotalRecoveredToDate,
        TotalCompensationToDate = this.TotalCompensationToDate,
        TotalToPay = this.TotalToPay,
        WeeksToPay = this.WeeksToPay,
        TotalToRecover = this.TotalToRecover,
        TotalCompensation = this.TotalCompensation,
        KITDays = this.KITDays,
        WeeksWorkedThisPeriod = this.WeeksWorkedThisPeriod,
        KITDaysThisPeriod = this.KITDaysThisPeriod,
        PartnerForenames = this.PartnerForenames,
        PartnerSurname = this.PartnerSurname,
        PartnerNINumber = this.PartnerNINumber,
        SPLiTDays = this.SPLiTDays,
        SPLiTDaysThisPeriod = this.SPLiTDaysThisPeriod,
        ShPPDeclaration = this.ShPPDeclaration,
        ShPPWeeksAvailable = this.ShPPWeeksAvailable,
        ShPPWeeksToTake = this.ShPPWeeksToTake,
        ShPPWeeksTakenTD = this.ShPPWeeksTakenTD,
        InstantShPPDaysToTake = this.InstantShPPDaysToTake,
        ShPPInvokedFrom = this.ShPPInvokedFrom,
        DateOfDeath = this.DateOfDeath,
        EndedWork2ndAbsence = this.EndedWork2ndAbsence,
        DaysWorked1stAbsence = this.DaysWorked1stAbsence,
        DaysWorked2ndAbsence = this.DaysWorked2ndAbsence
      };
    }

    /// <summary>
    /// Covers column values only, not the UID, so two records for different employees with equal
    /// data hash alike. Adding a mapped property means adding it here and in Clone.
    /// </summary>
    public override int GetHashCode()
    {
      // The seed 37 is the starting value. Each Entity.Hash call receives the running value by
      // reference and updates it in turn.
      int hashCode = 37;

      // The calls follow the same column order as Clone's initializer, which makes it easier to
      // check that the two lists still match.
      Entity.Hash(ref hashCode, this.ManualPaymentFlag);
      Entity.Hash(ref hashCode, this.MatchingDate);
      Entity.Hash(ref hashCode, this.BabyDueDate);
      Entity.Hash(ref hashCode, this.BabyDeliveredDate);
      Entity.Hash(ref hashCode, this.EndedWorkDate);
      Entity.Hash(ref hashCode, this.ReturnedWorkDate);
      Entity.Hash(ref hashCode, this.WeeksWorked);
      Entity.Hash(ref hashCode, this.WeeksTradeDispute);
      Entity.Hash(ref hashCode, this.AverageWeeklyPay);
      Entity.Hash(ref hashCode, this.EvidenceReceivedFlag);
      Entity.Hash(ref hashCode, this.PrematureBirthFlag);
      Entity.Hash(ref hashCode, this.StartedBySicknessFlag);
      Entity.Hash(ref hashCode, this.RecalculateEntitlementFlag);
      Entity.Hash(ref hashCode, this.StandardPayRate);
      Entity.Hash(ref hashCode, this.HigherPayRate);
      Entity.Hash(ref hashCode, this.StandardPayWeeks);
      Entity.Hash(ref hashCode, this.HigherPayWeeks);
      Entity.Hash(ref hashCode, this.StandardPayRatePreviousYear);
      Entity.Hash(ref hashCode, this.HigherPayRatePreviousYear);
      Entity.Hash(ref hashCode, this.StandardPayWeeksPreviousYear);
      Entity.Hash(ref hashCode, this.HigherPayWeeksPreviousYear);
      Entity.Hash(ref hashCode, this.PaymentStartDate);
      Entity.Hash(ref hashCode, this.QualifyingWeek);
      Entity.Hash(ref hashCode, this.TotalPaidToDate);
      Entity.Hash(ref hashCode, this.WeeksPaidToDate);
      Entity.Hash(ref hashCode, this.TotalRecoveredToDate);
      Entity.Hash(ref hashCode, this.TotalCompensationToDate);
      Entity.Hash(ref hashCode, this.TotalToPay);
      Entity.Hash(ref hashCode, this.WeeksToPay);
      Entity.Hash(ref hashCode, this.TotalToRecover);
      Entity.Hash(ref hashCode, this.TotalCompensation);
      Entity.Hash(ref hashCode, this.KITDays);
      Entity.Hash(ref hashCode, this.WeeksWorkedThisPeriod);
      Entity.Hash(ref hashCode, this.KITDaysThisPeriod);
      // The partner strings may be null here and are passed on as they are.
      Entity.Hash(ref hashCode, this.PartnerForenames);
      Entity.Hash(ref hashCode, this.PartnerSurname);
      Entity.Hash(ref hashCode, this.PartnerNINumber);
      Entity.Hash(ref hashCode, this.SPLiTDays);
      Entity.Hash(ref hashCode, this.SPLiTDaysThisPeriod);
      Entity.Hash(ref hashCode, this.ShPPDeclaration);
      Entity.Hash(ref hashCode, this.ShPPWeeksAvailable);
      Entity.Hash(ref hashCode, this.ShPPWeeksToTake);
      Entity.Hash(ref hashCode, this.ShPPWeeksTakenTD);
      Entity.Hash(ref hashCode, this.InstantShPPDaysToTake);
      Entity.Hash(ref hashCode, this.ShPPInvokedFrom);
      Entity.Hash(ref hashCode, this.DateOfDeath);
      Entity.Hash(ref hashCode, this.EndedWork2ndAbsence);
      Entity.Hash(ref hashCode, this.DaysWorked1stAbsence);
      Entity.Hash(ref hashCode, this.DaysWorked2ndAbsence);

      // The result depends only on column values, so changing any mapped property after the entity
      // is placed in a hashed collection changes its hash.
      return hashCode;
    }

    #endregion
  }
}
