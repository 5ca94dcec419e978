/*
 * Defines a read-only, query-side projection for ad hoc reporting, built on
 * BaseProjectedDomainEntity keyed by ViewAdHocReportIdentifier, that names ViewAdHocReportEntity
 * as its source entity type through EntityType. The class is a flat bag of auto-properties holding
 * a user key, generic date, text, number and flag slots, and personal, contact, payroll, tax, SSP,
 * holiday and employment values. Clone and GetHashCode both walk the same property list in the
 * same order: Clone builds a new instance around this instance's State, and GetHashCode folds each
 * value into one running int. Adding or removing a property therefore means updating the
 * declaration, the Clone initializer and the hash sequence together.
 */
namespace SDK.DomainServices.Projections
{
   using System;
   using System.ComponentModel.DataAnnotations;
   using SDK.CrossCutting;
   using SDK.DomainServices.Interfaces;

   /// <summary>
   /// Represents an IDomainEntity for querying that is projected from the ViewAdHocReportEntity type
   /// </summary>
   public class ViewAdHocReportProjection : BaseProjectedDomainEntity<ViewAdHocReportIdentifier>
   {
      /// <summary>
      /// The state object is only forwarded to the base constructor; this class stores nothing of
      /// its own here, so every property starts at its type's default (null for strings and
      /// nullable types, false for the plain bool properties) until a caller or Clone assigns it.
      /// </summary>
      public ViewAdHocReportProjection(IState state)
         : base(state)
      {
      }

      /// <summary>
      /// Code that needs to know which entity this projection was shaped from reads this property,
      /// which always returns the ViewAdHocReportEntity type object. It does not depend on instance
      /// data, so a fresh, empty projection reports the same type as a filled one.
      /// </summary>
      public override Type EntityType
      {
         get
         {
            return typeof(ViewAdHocReportEntity);
         }
      }

      /// <summary>
      /// Builds a copy by passing this instance's State to the constructor and then assigning each
      /// listed property from this instance. The result is typed as object, so callers must cast it
      /// back to ViewAdHocReportProjection before reading the copied values.
      /// </summary>
      public override object Clone()
      {
         // Object-initializer assignments run after the constructor returns, so each value copied
         // here replaces whatever the new instance held straight after construction. Nullable
         // numbers, dates and bools are value types and are copied outright. Strings are
         // immutable, so sharing their references means a later assignment on either object does
         // not change the other. A property declared below but left out of this list would come
         // back at its default in the clone, which is why this list and the declarations must stay
         // in step.
         return new ViewAdHocReportProjection(State) { UserID = this.UserID, Date1 = this.Date1, Date2 = this.Date2, Date3 = this.Date3, Date4 = this.Date4, Date5 = this.Date5, Date6 = this.Date6, Date7 = this.Date7, Text1 = this.Text1, Text2 = this.Text2, Text3 = this.Text3, Text4 = this.Text4, Text5 = this.Text5, Text6 = this.Text6, Text7 = this.Text7, Text8 = this.Text8, Text9 = this.Text9, Value1 = this.Value1, Value2 = this.Value2, Value3 = this.Value3, Value4 = this.Value4, Value5 = this.Value5, Value6 = this.Value6, Value7 = this.Value7, Value8 = this.Value8, BOOL1 = this.BOOL1, BOOL2 = this.BOOL2, BOOL3 = this.BOOL3, BOOL4 = this.BOOL4, BOOL5 = this.BOOL5, BOOL6 = this.BOOL6, BOOL7 = this.BOOL7, Surname = this.Surname, Forename = this.Forename, Title = this.Title, Initials = this.Initials, TitleAndName = this.TitleAndName, Address1 = this.Address1, Address2 = this.Address2, Address3 = this.Address3, Address4 = this.Address4, Address5 = this.Address5, Postcode = this.Postcode, CountryCode = this.CountryCode, EmailAddress = this.EmailAddress, Telephone = this.Telephone, Gender = this.Gender, MaritalStatus = this.MaritalStatus, DateOfBirth = this.DateOfBirth, NINumber = this.NINumber, OnHoldFlag = this.OnHoldFlag, WorksNumber = this.WorksNumber, Contact = this.Contact, Relationship = this.Relationship, ContactTel = this.ContactTel, DepartmentReference = this.DepartmentReference, CostCentreReference = this.CostCentreReference, CCReference = this.CCReference, WorkStartDate = this.WorkStartDate, WorkEndDate = this.WorkEndDate, WorkReturnedDate = this.WorkReturnedDate, DirectorFlag = this.DirectorFlag, QDPatternStartDate = this.QDPatternStartDate, DaysHolAccruedToDate = this.DaysHolAccruedToDate, NoOfDaysHolAccrued = this.NoOfDaysHolAccrued, DirectorStatus = this.DirectorStatus, Sensitivity = this.Sensitivity, Analysis1 = this.Analysis1, Analysis2 = this.Analysis2, Analysis3 = this.Analysis3, Analysis4 = this.Analysis4, Analysis5 = this.Analysis5, DateDirshipBegan = this.DateDirshipBegan, PayStatus = this.PayStatus, UseAttachTables = this.UseAttachTables, BriefNotes = this.BriefNotes, PatternStartDate = this.PatternStartDate, Deceased = this.Deceased, Country = this.Country, MobileTelephone = this.MobileTelephone, Disabled = this.Disabled, Nationality = this.Nationality, EthnicOrigin = this.EthnicOrigin, ContactAddress1 = this.ContactAddress1, ContactAddress2 = this.ContactAddress2, ContactAddress3 = this.ContactAddress3, ContactAddress4 = this.ContactAddress4, ContactAddress5 = this.ContactAddress5, ContactPostcode = this.ContactPostcode, ContactMobile = this.ContactMobile, ContactEmail = this.ContactEmail, ContactPermissionConfirmed = this.ContactPermissionConfirmed, PreviousSurname = this.PreviousSurname, PaymentMethod = this.PaymentMethod, PaymentPeriod = this.PaymentPeriod, ManualNICFlag = this.ManualNICFlag, ManualSSPFlag = this.ManualSSPFlag, HolReference = this.HolReference, HolDaysBF = this.HolDaysBF, HolDaysTaken = this.HolDaysTaken, HolDaysRemain = this.HolDaysRemain, HolDaysBooked = this.HolDaysBooked, NICHolEntitleFlag = this.NICHolEntitleFlag, NICHolCertifFlag = this.NICHolCertifFlag, NICHol13WkFlag = this.NICHol13WkFlag, NICHolConOutFlag = this.NICHolConOutFlag, LastProcessedDate = this.LastProcessedDate, LastPostingNLDate = this.LastPostingNLDate, FinalPayDateFlag = this.FinalPayDateFlag, WaitDays = this.WaitDays, SSPBand = this.SSPBand, SSPTransFlag = this.SSPTransFlag, SSPExclFlag = this.SSPExclFlag, StartPIWDate = this.StartPIWDate, EndPIWDate = this.EndPIWDate, TaxCode = this.TaxCode, Wk1BasisFlag = this.Wk1BasisFlag, NICat = this.NICat, NICont = this.NICont, LastCalculatedDate = this.LastCalculatedDate, NextPayElementID = this.NextPayElementID, SLRFromDate = this.SLRFromDate, SLRToDate = this.SLRToDate, SLRPriority = this.SLRPriority, SLRProtEarnings = this.SLRProtEarnings, PGLRFromDate = this.PGLRFromDate, PGLRToDate = this.PGLRToDate, PGLRPriority = this.PGLRPriority, PGLRProtEarnings = this.PGLRProtEarnings, HolidayFundToAccrue = this.HolidayFundToAccrue, EmployeeEntitlement = this.EmployeeEntitlement, EmployeeEntitlementToDate = this.EmployeeEntitlementToDate, PayslipComment = this.PayslipComment, PayByNet = this.PayByNet, PensionableSalary = this.PensionableSalary, PensSalEffectiveDate = this.PensSalEffectiveDate, LastNICatForm = this.LastNICatForm, LastWeekAveCalc = this.LastWeekAveCalc, BasicSalary = this.BasicSalary, SalaryEvery = this.SalaryEvery, ManualPension = this.ManualPension, SspAverage8WeeksPay = this.SspAverage8WeeksPay, InitialForm = this.InitialForm, P46Statements = this.P46Statements, PreviousTaxDistrict = this.PreviousTaxDistrict, PreviousTaxRef = this.PreviousTaxRef, TCIssueNumber = this.TCIssueNumber, ViewInP45StarterMailbox = this.ViewInP45StarterMailbox, ViewInP45LeaverMailbox = this.ViewInP45LeaverMailbox, ViewInP46Mailbox = this.ViewInP46Mailbox, HolHoursBF = this.HolHoursBF, HolHoursTaken = this.HolHoursTaken, HolHoursRemain = this.HolHoursRemain, HolHoursBooked = this.HolHoursBooked, DateLeftPrevEmployment = this.DateLeftPrevEmployment, TaxCodePrevEmployment = this.TaxCodePrevEmployment, Wk1BasisFlagPrevEmployment = this.Wk1BasisFlagPrevEmployment, UseManualSSPAverage = this.UseManualSSPAverage, P46StatementD = this.P46StatementD, UseManualHolEntitlement = this.UseManualHolEntitlement, ManualHolidayEntitlement = this.ManualHolidayEntitlement, ManualEmployeeEntitlement = this.ManualEmployeeEntitlement, ContractedHours = this.ContractedHours, ContractedHoursFrequency = this.ContractedHoursFrequency, IncludeOutstandingSxP = this.IncludeOutstandingSxP, IncludeOutstandingLoans = this.IncludeOutstandingLoans, IncludeOutstandingHolidayFund = this.IncludeOutstandingHolidayFund, DateJoinedScheme = this.DateJoinedScheme, HolYearStartDate = this.HolYearStartDate, HolDaysCF = this.HolDaysCF, HolHoursCF = this.HolHoursCF, HolDaysBookedThisPayPeriod = this.HolDaysBookedThisPayPeriod, HolHoursBookedThisPayPeriod = this.HolHoursBookedThisPayPeriod, MinimumWageChk = this.MinimumWageChk, UseElectronicPayslip = this.UseElectronicPayslip, ElectronicPaySlipAgreementDate = this.ElectronicPaySlipAgreementDate, ElectronicPayslipEmailAddress = this.ElectronicPayslipEmailAddress, ElectronicPayslipPassword = this.ElectronicPayslipPassword, StatementOfEmployment = this.StatementOfEmployment, StatementUpdateRequired = this.StatementUpdateRequired, NoticePeriod = this.NoticePeriod, NoticeDetails = this.NoticeDetails, EmploymentPeriod = this.EmploymentPeriod, EmploymentDetails = this.EmploymentDetails, SSPTerms = this.SSPTerms, SSPDetails = this.SSPDetails, EmpPeriodUntilDate = this.EmpPeriodUntilDate, EmpPeriodDuration = this.EmpPeriodDuration, EmpPeriodTimeScale = this.EmpPeriodTimeScale, JobTitle = this.JobTitle, AccomodationStatus = this.AccomodationStatus, EEACitizen = this.EEACitizen, Epm6Scheme = this.Epm6Scheme, RecentlyBereaved = this.RecentlyBereaved, AnnualPension = this.AnnualPension };
      }

      /// <summary>
      /// Produces a hash from the property values rather than from object identity, so two
      /// projections with matching values hash alike even when they are separate instances. Because
      /// the result depends on mutable properties, changing any of them after the object has been
      /// stored as a key in a hash-based collection leaves it filed under the old hash, and lookups
      /// by the changed object can then fail.
      /// </summary>
      public override int GetHashCode()
      {
         // The running value starts at 37 and each Entity.Hash call below takes it by reference,
         // mixes in one property and leaves the updated value for the next call. The seed keeps
         // the starting point fixed, so the same sequence of property values always yields the
         // same final int.
         int __result = 37;

         // The order of these calls is part of the result: each call sees the value left by the
         // one before, so reordering, inserting or removing a call changes the hash produced for
         // the same data. UserID goes first, ahead of the generic report slots.
         Entity.Hash(ref __result, this.UserID);
         Entity.Hash(ref __result, this.Date1);
         Entity.Hash(ref __result, this.Date2);
         Entity.Hash(ref __result, this.Date3);
         Entity.Hash(ref __result, this.Date4);
         Entity.Hash(ref __result, this.Date5);
         Entity.Hash(ref __result, this.Date6);
         Entity.Hash(ref __result, this.Date7);
         // The nine generic text slots are hashed in numeric order, Text1 through Text9, matching
         // their order in Clone and in the declarations.
         Entity.Hash(ref __result, this.Text1);
         Entity.Hash(ref __result, this.Text2);
         Entity.Hash(ref __result, this.Text3);
         Entity.Hash(ref __result, this.Text4);
         Entity.Hash(ref __result, this.Text5);
         Entity.Hash(ref __result, this.Text6);
         Entity.Hash(ref __result, this.Text7);
         Entity.Hash(ref __result, this.Text8);
         Entity.Hash(ref __result, this.Text9);
         // The eight double slots come next; hashing works on their stored values, so two amounts
         // that print alike but differ in their last binary digits can still give different
         // hashes.
         Entity.Hash(ref __result, this.Value1);
         Entity.Hash(ref __result, this.Value2);
         Entity.Hash(ref __result, this.Value3);
         Entity.Hash(ref __result, this.Value4);
         Entity.Hash(ref __result, this.Value5);
         Entity.Hash(ref __result, this.Value6);
         Entity.Hash(ref __result, this.Value7);
         Entity.Hash(ref __result, this.Value8);
         // The seven BOOL slots are nullable ints, so what gets mixed in here is a number or null
         // rather than a true/false value.
         Entity.Hash(ref __result, this.BOOL1);
         Entity.Hash(ref __result, this.BOOL2);
         Entity.Hash(ref __result, this.BOOL3);
         Entity.Hash(ref __result, this.BOOL4);
         Entity.Hash(ref __result, this.BOOL5);
         Entity.Hash(ref __result, this.BOOL6);
         Entity.Hash(ref __result, this.BOOL7);
         // From here the hash moves from the generic report slots to the named personal and
         // address fields, following the same order as the Clone initializer.
         Entity.Hash(ref __result, this.Surname);
         Entity.Hash(ref __result, this.Forename);
         Entity.Hash(ref __result, this.Title);
         Entity.Hash(ref __result, this.Initials);
         Entity.Hash(ref __result, this.TitleAndName);
         Entity.Hash(ref __result, this.Address1);
         Entity.Hash(ref __result, this.Address2);
         Entity.Hash(ref __result, this.Address3);
         Entity.Hash(ref __result, this.Address4);
         Entity.Hash(ref __result, this.Address5);
         Entity.Hash(ref __result, this.Postcode);
         Entity.Hash(ref __result, this.CountryCode);
         Entity.Hash(ref __result, this.EmailAddress);
         Entity.Hash(ref __result, this.Telephone);
         Entity.Hash(ref __result, this.Gender);
         Entity.Hash(ref __result, this.MaritalStatus);
         Entity.Hash(ref __result, this.DateOfBirth);
         Entity.Hash(ref __result, this.NINumber);
         Entity.Hash(ref __result, this.OnHoldFlag);
         Entity.Hash(ref __result, this.WorksNumber);
         Entity.Hash(ref __result, this.Contact);
         Entity.Hash(ref __result, this.Relationship);
         Entity.Hash(ref __result, this.ContactTel);
         Entity.Hash(ref __result, this.DepartmentReference);
         Entity.Hash(ref __result, this.CostCentreReference);
         Entity.Hash(ref __result, this.CCReference);
         Entity.Hash(ref __result, this.WorkStartDate);
         Entity.Hash(ref __result, this.WorkEndDate);
         Entity.Hash(ref __result, this.WorkReturnedDate);
         Entity.Hash(ref __result, this.DirectorFlag);
         Entity.Hash(ref __result, this.QDPatternStartDate);
         Entity.Hash(ref __result, this.DaysHolAccruedToDate);
         Entity.Hash(ref __result, this.NoOfDaysHolAccrued);
         Entity.Hash(ref __result, this.DirectorStatus);
         Entity.Hash(ref __result, this.Sensitivity);
         Entity.Hash(ref __result, this.Analysis1);
         Entity.Hash(ref __result, this.Analysis2);
         Entity.Hash(ref __result, this.Analysis3);
         Entity.Hash(ref __result, this.Analysis4);
         Entity.Hash(ref __result, this.Analysis5);
         Entity.Hash(ref __result, this.DateDirshipBegan);
         Entity.Hash(ref __result, this.PayStatus);
         Entity.Hash(ref __result, this.UseAttachTables);
         Entity.Hash(ref __result, this.BriefNotes);
         Entity.Hash(ref __result, this.PatternStartDate);
         Entity.Hash(ref __result, this.Deceased);
         Entity.Hash(ref __result, this.Country);
         Entity.Hash(ref __result, this.MobileTelephone);
         Entity.Hash(ref __result, this.Disabled);
         Entity.Hash(ref __result, this.Nationality);
         Entity.Hash(ref __result, this.EthnicOrigin);
         Entity.Hash(ref __result, this.ContactAddress1);
         Entity.Hash(ref __result, this.ContactAddress2);
         Entity.Hash(ref __result, this.ContactAddress3);
         Entity.Hash(ref __result, this.ContactAddress4);
         Entity.Hash(ref __result, this.ContactAddress5);
         Entity.Hash(ref __result, this.ContactPostcode);
         Entity.Hash(ref __result, this.ContactMobile);
         Entity.Hash(ref __result, this.ContactEmail);
         // ContactPermissionConfirmed is a plain bool, so it always contributes either false or
         // true and never a null.
         Entity.Hash(ref __result, this.ContactPermissionConfirmed);
         Entity.Hash(ref __result, this.PreviousSurname);
         Entity.Hash(ref __result, this.PaymentMethod);
         Entity.Hash(ref __result, this.PaymentPeriod);
         Entity.Hash(ref __result, this.ManualNICFlag);
         Entity.Hash(ref __result, this.ManualSSPFlag);
         Entity.Hash(ref __result, this.HolReference);
         // The four holiday day counts are hashed as doubles, in the order brought forward, taken,
         // remaining and booked; the matching hour counts follow later in the same order.
         Entity.Hash(ref __result, this.HolDaysBF);
         Entity.Hash(ref __result, this.HolDaysTaken);
         Entity.Hash(ref __result, this.HolDaysRemain);
         Entity.Hash(ref __result, this.HolDaysBooked);
         Entity.Hash(ref __result, this.NICHolEntitleFlag);
         Entity.Hash(ref __result, this.NICHolCertifFlag);
         Entity.Hash(ref __result, this.NICHol13WkFlag);
         Entity.Hash(ref __result, this.NICHolConOutFlag);
         Entity.Hash(ref __result, this.LastProcessedDate);
         Entity.Hash(ref __result, this.LastPostingNLDate);
         Entity.Hash(ref __result, this.FinalPayDateFlag);
         Entity.Hash(ref __result, this.WaitDays);
         Entity.Hash(ref __result, this.SSPBand);
         Entity.Hash(ref __result, this.SSPTransFlag);
         Entity.Hash(ref __result, this.SSPExclFlag);
         Entity.Hash(ref __result, this.StartPIWDate);
         Entity.Hash(ref __result, this.EndPIWDate);
         Entity.Hash(ref __result, this.TaxCode);
         Entity.Hash(ref __result, this.Wk1BasisFlag);
         Entity.Hash(ref __result, this.NICat);
         Entity.Hash(ref __result, this.NICont);
         Entity.Hash(ref __result, this.LastCalculatedDate);
         Entity.Hash(ref __result, this.NextPayElementID);
         Entity.Hash(ref __result, this.SLRFromDate);
         Entity.Hash(ref __result, this.SLRToDate);
         Entity.Hash(ref __result, this.SLRPriority);
         Entity.Hash(ref __result, this.SLRProtEarnings);
         Entity.Hash(ref __result, this.PGLRFromDate);
         Entity.Hash(ref __result, this.PGLRToDate);
         Entity.Hash(ref __result, this.PGLRPriority);
         Entity.Hash(ref __result, this.PGLRProtEarnings);
         // The holiday fund, entitlement and payslip values are mixed in before the pension and
         // salary fields, in declaration order.
         Entity.Hash(ref __result, this.HolidayFundToAccrue);
         Entity.Hash(ref __result, this.EmployeeEntitlement);
         Entity.Hash(ref __result, this.EmployeeEntitlementToDate);
         Entity.Hash(ref __result, this.PayslipComment);
         Entity.Hash(ref __result, this.PayByNet);
         Entity.Hash(ref __result, this.PensionableSalary);
         Entity.Hash(ref __result, this.PensSalEffectiveDate);
         Entity.Hash(ref __result, this.LastNICatForm);
         Entity.Hash(ref __result, this.LastWeekAveCalc);
         Entity.Hash(ref __result, this.BasicSalary);
         Entity.Hash(ref __result, this.SalaryEvery);
         Entity.Hash(ref __result, this.ManualPension);
         Entity.Hash(ref __result, this.SspAverage8WeeksPay);
         Entity.Hash(ref __result, this.InitialForm);
         Entity.Hash(ref __result, this.P46Statements);
         Entity.Hash(ref __result, this.PreviousTaxDistrict);
         Entity.Hash(ref __result, this.PreviousTaxRef);
         Entity.Hash(ref __result, this.TCIssueNumber);
         Entity.Hash(ref __result, this.ViewInP45StarterMailbox);
         Entity.Hash(ref __result, this.ViewInP45LeaverMailbox);
         Entity.Hash(ref __result, this.ViewInP46Mailbox);
         // The hour-based holiday counts mirror the day-based ones hashed earlier, in the same
         // order of brought forward, taken, remaining and booked.
         Entity.Hash(ref __result, this.HolHoursBF);
         Entity.Hash(ref __result, this.HolHoursTaken);
         Entity.Hash(ref __result, this.HolHoursRemain);
         Entity.Hash(ref __result, this.HolHoursBooked);
         Entity.Hash(ref __result, this.DateLeftPrevEmployment);
         Entity.Hash(ref __result, this.TaxCodePrevEmployment);
         Entity.Hash(ref __result, this.Wk1BasisFlagPrevEmployment);
         Entity.Hash(ref __result, this.UseManualSSPAverage);
         Entity.Hash(ref __result, this.P46StatementD);
         Entity.Hash(ref __result, this.UseManualHolEntitlement);
         Entity.Hash(ref __result, this.ManualHolidayEntitlement);
         Entity.Hash(ref __result, this.ManualEmployeeEntitlement);
         Entity.Hash(ref __result, this.ContractedHours);
         Entity.Hash(ref __result, this.ContractedHoursFrequency);
         Entity.Hash(ref __result, this.IncludeOutstandingSxP);
         Entity.Hash(ref __result, this.IncludeOutstandingLoans);
         Entity.Hash(ref __result, this.IncludeOutstandingHolidayFund);
         Entity.Hash(ref __result, this.DateJoinedScheme);
         Entity.Hash(ref __result, this.HolYearStartDate);
         // Carried-forward and this-pay-period holiday figures are hashed here, separate from the
         // earlier holiday counts.
         Entity.Hash(ref __result, this.HolDaysCF);
         Entity.Hash(ref __result, this.HolHoursCF);
         Entity.Hash(ref __result, this.HolDaysBookedThisPayPeriod);
         Entity.Hash(ref __result, this.HolHoursBookedThisPayPeriod);
         Entity.Hash(ref __result, this.MinimumWageChk);
         Entity.Hash(ref __result, this.UseElectronicPayslip);
         Entity.Hash(ref __result, this.ElectronicPaySlipAgreementDate);
         Entity.Hash(ref __result, this.ElectronicPayslipEmailAddress);
         Entity.Hash(ref __result, this.ElectronicPayslipPassword);
         Entity.Hash(ref __result, this.StatementOfEmployment);
         Entity.Hash(ref __result, this.StatementUpdateRequired);
         Entity.Hash(ref __result, this.NoticePeriod);
         Entity.Hash(ref __result, this.NoticeDetails);
         Entity.Hash(ref __result, this.EmploymentPeriod);
         Entity.Hash(ref __result, this.EmploymentDetails);
         Entity.Hash(ref __result, this.SSPTerms);
         Entity.Hash(ref __result, this.SSPDetails);
         Entity.Hash(ref __result, this.EmpPeriodUntilDate);
         Entity.Hash(ref __result, this.EmpPeriodDuration);
         Entity.Hash(ref __result, this.EmpPeriodTimeScale);
         Entity.Hash(ref __result, this.JobTitle);
         Entity.Hash(ref __result, this.AccomodationStatus);
         // The last three bool properties, like ContactPermissionConfirmed, cannot be null, so
         // they always contribute a definite value.
         Entity.Hash(ref __result, this.EEACitizen);
         Entity.Hash(ref __result, this.Epm6Scheme);
         Entity.Hash(ref __result, this.RecentlyBereaved);
         // AnnualPension is the final property folded in, so it is the last to change the running
         // value before it is returned.
         Entity.Hash(ref __result, this.AnnualPension);
         // The value returned is whatever the last Entity.Hash call left behind; nothing further
         // is mixed in after the property list.
         return __result;
      }

      /// <summary>
      /// A nullable int, so a row with no user key reads back as null rather than zero.
      /// </summary>
      public virtual int? UserID { get; set; }
      /// <summary>
      /// Seven generic nullable date slots; each is null when no date is set, and none is tied to a
      /// particular column name in this class.
      /// </summary>
      public virtual DateTime? Date1 { get; set; }
      public virtual DateTime? Date2 { get; set; }
      public virtual DateTime? Date3 { get; set; }
      public virtual DateTime? Date4 { get; set; }
      public virtual DateTime? Date5 { get; set; }
      public virtual DateTime? Date6 { get; set; }
      public virtual DateTime? Date7 { get; set; }
      /// <summary>
      /// Nine generic text slots; like every string property here they default to null, not to an
      /// empty string.
      /// </summary>
      public virtual string Text1 { get; set; }
      public virtual string Text2 { get; set; }
      public virtual string Text3 { get; set; }
      public virtual string Text4 { get; set; }
      public virtual string Text5 { get; set; }
      public virtual string Text6 { get; set; }
      public virtual string Text7 { get; set; }
      public virtual string Text8 { get; set; }
      public virtual string Text9 { get; set; }
      /// <summary>
      /// Eight generic nullable double slots for numeric report values; null means no value, which
      /// is distinct from zero.
      /// </summary>
      public virtual double? Value1 { get; set; }
      public virtual double? Value2 { get; set; }
      public virtual double? Value3 { get; set; }
      public virtual double? Value4 { get; set; }
      public virtual double? Value5 { get; set; }
      public virtual double? Value6 { get; set; }
      public virtual double? Value7 { get; set; }
      public virtual double? Value8 { get; set; }
      /// <summary>
      /// Despite their names these seven slots are nullable ints, so callers must compare them with
      /// numbers and handle null rather than treat them as bool.
      /// </summary>
      public virtual int? BOOL1 { get; set; }
      public virtual int? BOOL2 { get; set; }
      public virtual int? BOOL3 { get; set; }
      public virtual int? BOOL4 { get; set; }
      public virtual int? BOOL5 { get; set; }
      public virtual int? BOOL6 { get; set; }
      public virtual int? BOOL7 { get; set; }
      /// <summary>
      /// Name fields are held separately and also combined in TitleAndName; nothing in this class
      /// keeps TitleAndName in step with Surname, Forename or Title when they are set.
      /// </summary>
      public virtual string Surname { get; set; }
      public virtual string Forename { get; set; }
      public virtual string Title { get; set; }
      public virtual string Initials { get; set; }
      public virtual string TitleAndName { get; set; }
      /// <summary>
      /// Five address lines plus Postcode and CountryCode, each a free string that may be null.
      /// </summary>
      public virtual string Address1 { get; set; }
      public virtual string Address2 { get; set; }
      public virtual string Address3 { get; set; }
      public virtual string Address4 { get; set; }
      public virtual string Address5 { get; set; }
      public virtual string Postcode { get; set; }
      public virtual string CountryCode { get; set; }
      public virtual string EmailAddress { get; set; }
      public virtual string Telephone { get; set; }
      public virtual string Gender { get; set; }
      public virtual string MaritalStatus { get; set; }
      public virtual DateTime? DateOfBirth { get; set; }
      public virtual string NINumber { get; set; }
      /// <summary>
      /// Several flags in this class, starting with OnHoldFlag, are nullable ints rather than
      /// bools, so any non-boolean number or a null can appear in them.
      /// </summary>
      public virtual int? OnHoldFlag { get; set; }
      public virtual string WorksNumber { get; set; }
      public virtual string Contact { get; set; }
      public virtual string Relationship { get; set; }
      public virtual string ContactTel { get; set; }
      /// <summary>
      /// DepartmentReference and CostCentreReference are nullable ints, while CCReference is a
      /// string, so these references cannot be compared with each other directly.
      /// </summary>
      public virtual int? DepartmentReference { get; set; }
      public virtual int? CostCentreReference { get; set; }
      public virtual string CCReference { get; set; }
      public virtual DateTime? WorkStartDate { get; set; }
      public virtual DateTime? WorkEndDate { get; set; }
      public virtual DateTime? WorkReturnedDate { get; set; }
      public virtual int? DirectorFlag { get; set; }
      public virtual DateTime? QDPatternStartDate { get; set; }
      public virtual DateTime? DaysHolAccruedToDate { get; set; }
      public virtual double? NoOfDaysHolAccrued { get; set; }
      /// <summary>
      /// DirectorStatus, Sensitivity and the other short? properties can only hold values from
      /// -32768 to 32767; assigning a larger int needs an explicit cast, which can overflow.
      /// </summary>
      public virtual short? DirectorStatus { get; set; }
      public virtual short? Sensitivity { get; set; }
      /// <summary>
      /// Five free-text analysis slots, hashed and copied in numeric order like the other numbered
      /// groups.
      /// </summary>
      public virtual string Analysis1 { get; set; }
      public virtual string Analysis2 { get; set; }
      public virtual string Analysis3 { get; set; }
      public virtual string Analysis4 { get; set; }
      public virtual string Analysis5 { get; set; }
      public virtual DateTime? DateDirshipBegan { get; set; }
      public virtual short? PayStatus { get; set; }
      public virtual int? UseAttachTables { get; set; }
      public virtual string BriefNotes { get; set; }
      public virtual DateTime? PatternStartDate { get; set; }
      /// <summary>
      /// Deceased is held as a string rather than as a flag, so its content is not limited to true
      /// or false.
      /// </summary>
      public virtual string Deceased { get; set; }
      public virtual string Country { get; set; }
      public virtual string MobileTelephone { get; set; }
      public virtual int? Disabled { get; set; }
      public virtual string Nationality { get; set; }
      public virtual string EthnicOrigin { get; set; }
      /// <summary>
      /// Contact address fields follow the same five-line-plus-postcode layout as the main address,
      /// with separate mobile and email fields.
      /// </summary>
      public virtual string ContactAddress1 { get; set; }
      public virtual string ContactAddress2 { get; set; }
      public virtual string ContactAddress3 { get; set; }
      public virtual string ContactAddress4 { get; set; }
      public virtual string ContactAddress5 { get; set; }
      public virtual string ContactPostcode { get; set; }
      public virtual string ContactMobile { get; set; }
      public virtual string ContactEmail { get; set; }
      /// <summary>
      /// A non-nullable bool, so it cannot record an unknown state: a new projection reads false
      /// until set.
      /// </summary>
      public virtual bool ContactPermissionConfirmed { get; set; }
      public virtual string PreviousSurname { get; set; }
      public virtual string PaymentMethod { get; set; }
      public virtual string PaymentPeriod { get; set; }
      public virtual int? ManualNICFlag { get; set; }
      public virtual int? ManualSSPFlag { get; set; }
      /// <summary>
      /// HolReference is a short?, while the holiday day counts that follow are doubles, so
      /// fractional days such as 0.5 can be stored.
      /// </summary>
      public virtual short? HolReference { get; set; }
      public virtual double? HolDaysBF { get; set; }
      public virtual double? HolDaysTaken { get; set; }
      public virtual double? HolDaysRemain { get; set; }
      public virtual double? HolDaysBooked { get; set; }
      public virtual int? NICHolEntitleFlag { get; set; }
      public virtual int? NICHolCertifFlag { get; set; }
      public virtual int? NICHol13WkFlag { get; set; }
      public virtual int? NICHolConOutFlag { get; set; }
      public virtual DateTime? LastProcessedDate { get; set; }
      public virtual DateTime? LastPostingNLDate { get; set; }
      public virtual int? FinalPayDateFlag { get; set; }
      /// <summary>
      /// WaitDays and SSPBand are short? values, and the SSP flags after them are nullable ints
      /// like the other flags here.
      /// </summary>
      public virtual short? WaitDays { get; set; }
      public virtual short? SSPBand { get; set; }
      public virtual int? SSPTransFlag { get; set; }
      public virtual int? SSPExclFlag { get; set; }
      public virtual DateTime? StartPIWDate { get; set; }
      public virtual DateTime? EndPIWDate { get; set; }
      /// <summary>
      /// TaxCode and NICat are strings, while Wk1BasisFlag and NICont next to them are nullable
      /// ints.
      /// </summary>
      public virtual string TaxCode { get; set; }
      public virtual int? Wk1BasisFlag { get; set; }
      public virtual string NICat { get; set; }
      public virtual int? NICont { get; set; }
      public virtual DateTime? LastCalculatedDate { get; set; }
      public virtual int? NextPayElementID { get; set; }
      /// <summary>
      /// Each of the SLR and PGLR groups holds a from date, a to date, a short? priority and a
      /// double amount, laid out in the same order.
      /// </summary>
      public virtual DateTime? SLRFromDate { get; set; }
      public virtual DateTime? SLRToDate { get; set; }
      public virtual short? SLRPriority { get; set; }
      public virtual double? SLRProtEarnings { get; set; }
      public virtual DateTime? PGLRFromDate { get; set; }
      public virtual DateTime? PGLRToDate { get; set; }
      public virtual short? PGLRPriority { get; set; }
      public virtual double? PGLRProtEarnings { get; set; }
      public virtual double? HolidayFundToAccrue { get; set; }
      public virtual double? EmployeeEntitlement { get; set; }
      public virtual double? EmployeeEntitlementToDate { get; set; }
      public virtual string PayslipComment { get; set; }
      public virtual int? PayByNet { get; set; }
      public virtual double? PensionableSalary { get; set; }
      public virtual DateTime? PensSalEffectiveDate { get; set; }
      public virtual short? LastNICatForm { get; set; }
      public virtual int? LastWeekAveCalc { get; set; }
      /// <summary>
      /// BasicSalary is a double, while SalaryEvery is a string describing its frequency, so the
      /// two are read together.
      /// </summary>
      public virtual double? BasicSalary { get; set; }
      public virtual string SalaryEvery { get; set; }
      public virtual int? ManualPension { get; set; }
      public virtual double? SspAverage8WeeksPay { get; set; }
      public virtual short? InitialForm { get; set; }
      public virtual short? P46Statements { get; set; }
      public virtual string PreviousTaxDistrict { get; set; }
      public virtual string PreviousTaxRef { get; set; }
      public virtual short? TCIssueNumber { get; set; }
      public virtual int? ViewInP45StarterMailbox { get; set; }
      public virtual int? ViewInP45LeaverMailbox { get; set; }
      public virtual int? ViewInP46Mailbox { get; set; }
      /// <summary>
      /// Hour-based holiday counts, stored as doubles like the day-based counts, so part hours such
      /// as 7.5 are kept.
      /// </summary>
      public virtual double? HolHoursBF { get; set; }
      public virtual double? HolHoursTaken { get; set; }
      public virtual double? HolHoursRemain { get; set; }
      public virtual double? HolHoursBooked { get; set; }
      /// <summary>
      /// Previous-employment values pair a date, a string tax code and an int flag, matching the
      /// types of the current-employment fields.
      /// </summary>
      public virtual DateTime? DateLeftPrevEmployment { get; set; }
      public virtual string TaxCodePrevEmployment { get; set; }
      public virtual int? Wk1BasisFlagPrevEmployment { get; set; }
      public virtual int? UseManualSSPAverage { get; set; }
      public virtual int? P46StatementD { get; set; }
      public virtual int? UseManualHolEntitlement { get; set; }
      public virtual double? ManualHolidayEntitlement { get; set; }
      public virtual double? ManualEmployeeEntitlement { get; set; }
      /// <summary>
      /// ContractedHours is a double, and ContractedHoursFrequency, a string, says how often those
      /// hours apply.
      /// </summary>
      public virtual double? ContractedHours { get; set; }
      public virtual string ContractedHoursFrequency { get; set; }
      public virtual int? IncludeOutstandingSxP { get; set; }
      public virtual int? IncludeOutstandingLoans { get; set; }
      public virtual int? IncludeOutstandingHolidayFund { get; set; }
      /// <summary>
      /// Scheme-join and holiday-year start dates are nullable, so either can be absent without a
      /// sentinel date.
      /// </summary>
      public virtual DateTime? DateJoinedScheme { get; set; }
      public virtual DateTime? HolYearStartDate { get; set; }
      public virtual double? HolDaysCF { get; set; }
      public virtual double? HolHoursCF { get; set; }
      public virtual double? HolDaysBookedThisPayPeriod { get; set; }
      public virtual double? HolHoursBookedThisPayPeriod { get; set; }
      /// <summary>
      /// These switches, like most flags in this class, are nullable ints rather than bools.
      /// </summary>
      public virtual int? MinimumWageChk { get; set; }
      public virtual int? UseElectronicPayslip { get; set; }
      public virtual DateTime? ElectronicPaySlipAgreementDate { get; set; }
      public virtual string ElectronicPayslipEmailAddress { get; set; }
      public virtual string ElectronicPayslipPassword { get; set; }
      /// <summary>
      /// The statement-of-employment fields are mostly strings; StatementUpdateRequired is a
      /// nullable int flag.
      /// </summary>
      public virtual string StatementOfEmployment { get; set; }
      public virtual int? StatementUpdateRequired { get; set; }
      public virtual string NoticePeriod { get; set; }
      public virtual string NoticeDetails { get; set; }
      public virtual string EmploymentPeriod { get; set; }
      public virtual string EmploymentDetails { get; set; }
      public virtual string SSPTerms { get; set; }
      public virtual string SSPDetails { get; set; }
      /// <summary>
      /// An employment period is described by an optional end date, a short? duration and a string
      /// time scale.
      /// </summary>
      public virtual DateTime? EmpPeriodUntilDate { get; set; }
      public virtual short? EmpPeriodDuration { get; set; }
      public virtual string EmpPeriodTimeScale { get; set; }
      public virtual string JobTitle { get; set; }
      public virtual short? AccomodationStatus { get; set; }
      /// <summary>
      /// These three are non-nullable bools, so, unlike most values here, they read false rather
      /// than null on a new instance.
      /// </summary>
      public virtual bool EEACitizen { get; set; }
      public virtual bool Epm6Scheme { get; set; }
      public virtual bool RecentlyBereaved { get; set; }
      /// <summary>
      /// AnnualPension is the last declared property and the last one copied in Clone and hashed in
      /// GetHashCode.
      /// </summary>
      public virtual double? AnnualPension { get; set; }
   }
}
