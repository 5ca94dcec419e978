/*
 * Declares the entity's data properties, one per column of the employee view, each tagged with
 * AccessColumnSource naming a column that matches the property name. Nullable value types let a
 * row carry missing numbers, dates and codes, while the seven plain bool properties and the one
 * plain Int16 always hold a value. Starting values come from the constructor in the defaults part;
 * anything it does not set starts as null, or false for the bools. A handful of string properties
 * also carry StringLength annotations.
 */
namespace SDK.DomainServices
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class ViewEmployeesCoreEntity
    {

        	/// <summary>
        	/// Every attribute argument here equals its property name character for character; keep
        	/// the two in step when renaming, since the attribute carries the column name
        	/// separately from the property.
        	/// </summary>
        	[AccessColumnSource( "Surname")]
        	public virtual string  Surname {get;set;}
                
        	/// <summary>
        	/// No constructor default, so Forename, like the other name parts, starts null until a
        	/// row or caller sets it.
        	/// </summary>
        	[AccessColumnSource( "Forename")]
        	public virtual string  Forename {get;set;}
                
        	[AccessColumnSource( "Title")]
        	public virtual string  Title {get;set;}
                /// <summary>
                /// TitleAndName is held as its own column rather than built from Title, Forename
                /// and Surname in this class; its StringLength annotation sets a minimum length of
                /// one with an empty error message.
                /// </summary>
                [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
        	[AccessColumnSource( "TitleAndName")]
        	public virtual string  TitleAndName {get;set;}
                
        	[AccessColumnSource( "Initials")]
        	public virtual string  Initials {get;set;}
                
        	/// <summary>
        	/// Address1 to Address5 are five free-text lines with no length rules; the
        	/// ContactAddress group further down repeats the same five-line layout for the contact
        	/// person.
        	/// </summary>
        	[AccessColumnSource( "Address1")]
        	public virtual string  Address1 {get;set;}
                
        	[AccessColumnSource( "Address2")]
        	public virtual string  Address2 {get;set;}
                
        	[AccessColumnSource( "Address3")]
        	public virtual string  Address3 {get;set;}
                
        	[AccessColumnSource( "Address4")]
        	public virtual string  Address4 {get;set;}
                
        	[AccessColumnSource( "Address5")]
        	public virtual string  Address5 {get;set;}
                
        	[AccessColumnSource( "Postcode")]
        	public virtual string  Postcode {get;set;}
                /// <summary>
                /// CountryCode and the later Country property both carry the minimum-length-one
                /// annotation, and are kept as separate columns, each with its own rule.
                /// </summary>
                [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
        	[AccessColumnSource( "CountryCode")]
        	public virtual string  CountryCode {get;set;}
                
        	[AccessColumnSource( "EmailAddress")]
        	public virtual string  EmailAddress {get;set;}
                
        	[AccessColumnSource( "Telephone")]
        	public virtual string  Telephone {get;set;}
                
        	/// <summary>
        	/// Gender and MaritalStatus are plain strings; no set of allowed values is enforced in
        	/// this class.
        	/// </summary>
        	[AccessColumnSource( "Gender")]
        	public virtual string  Gender {get;set;}
                
        	[AccessColumnSource( "MaritalStatus")]
        	public virtual string  MaritalStatus {get;set;}
                
        	/// <summary>
        	/// Dates are Nullable&lt;DateTime&gt; and none is defaulted by the constructor, so each
        	/// date here starts null until a value is set.
        	/// </summary>
        	[AccessColumnSource( "DateOfBirth")]
        	public virtual Nullable<DateTime>  DateOfBirth {get;set;}
                
        	/// <summary>
        	/// Stored as a plain string with no format or length annotation.
        	/// </summary>
        	[AccessColumnSource( "NINumber")]
        	public virtual string  NINumber {get;set;}
                
        	[AccessColumnSource( "WorksNumber")]
        	public virtual string  WorksNumber {get;set;}
                
        	/// <summary>
        	/// Contact, Relationship and ContactTel open the contact-person group, which continues
        	/// with the ContactAddress, ContactPostcode, ContactMobile and ContactEmail properties
        	/// further down.
        	/// </summary>
        	[AccessColumnSource( "Contact")]
        	public virtual string  Contact {get;set;}
                
        	[AccessColumnSource( "Relationship")]
        	public virtual string  Relationship {get;set;}
                
        	[AccessColumnSource( "ContactTel")]
        	public virtual string  ContactTel {get;set;}
                
        	/// <summary>
        	/// WorkStartDate and WorkEndDate are independent nullable values; nothing in this class
        	/// checks that the end falls after the start.
        	/// </summary>
        	[AccessColumnSource( "WorkStartDate")]
        	public virtual Nullable<DateTime>  WorkStartDate {get;set;}
                
        	[AccessColumnSource( "WorkEndDate")]
        	public virtual Nullable<DateTime>  WorkEndDate {get;set;}
                
        	[AccessColumnSource( "LastProcessedDate")]
        	public virtual Nullable<DateTime>  LastProcessedDate {get;set;}
                
        	[AccessColumnSource( "QDPatternStartDate")]
        	public virtual Nullable<DateTime>  QDPatternStartDate {get;set;}
                
        	/// <summary>
        	/// Pairs with NoOfDaysHolAccrued below: this date starts null while the count starts at
        	/// 0.0 from the constructor, so a new instance shows zero days with no date.
        	/// </summary>
        	[AccessColumnSource( "DaysHolAccruedToDate")]
        	public virtual Nullable<DateTime>  DaysHolAccruedToDate {get;set;}
                
        	[AccessColumnSource( "NoOfDaysHolAccrued")]
        	public virtual Nullable<Double>  NoOfDaysHolAccrued {get;set;}
                
        	/// <summary>
        	/// DirectorStatus, Sensitivity and PayStatus are Int16 codes that the constructor
        	/// starts at 0; the meaning of each code value is not defined in this class.
        	/// </summary>
        	[AccessColumnSource( "DirectorStatus")]
        	public virtual Nullable<Int16>  DirectorStatus {get;set;}
                
        	[AccessColumnSource( "Sensitivity")]
        	public virtual Nullable<Int16>  Sensitivity {get;set;}
                
        	/// <summary>
        	/// Analysis1 to Analysis5 are five parallel free-text slots with no annotations.
        	/// </summary>
        	[AccessColumnSource( "Analysis1")]
        	public virtual string  Analysis1 {get;set;}
                
        	[AccessColumnSource( "Analysis2")]
        	public virtual string  Analysis2 {get;set;}
                
        	[AccessColumnSource( "Analysis3")]
        	public virtual string  Analysis3 {get;set;}
                
        	[AccessColumnSource( "Analysis4")]
        	public virtual string  Analysis4 {get;set;}
                
        	[AccessColumnSource( "Analysis5")]
        	public virtual string  Analysis5 {get;set;}
                
        	[AccessColumnSource( "DateDirshipBegan")]
        	public virtual Nullable<DateTime>  DateDirshipBegan {get;set;}
                
        	[AccessColumnSource( "PayStatus")]
        	public virtual Nullable<Int16>  PayStatus {get;set;}
                
        	/// <summary>
        	/// UseAttachTables is one of several Use- and Flag-named values typed as
        	/// Nullable&lt;Int32&gt; rather than bool; none is defaulted, so they start null, a
        	/// state distinct from 0.
        	/// </summary>
        	[AccessColumnSource( "UseAttachTables")]
        	public virtual Nullable<Int32>  UseAttachTables {get;set;}
                
        	[AccessColumnSource( "BriefNotes")]
        	public virtual string  BriefNotes {get;set;}
                
        	[AccessColumnSource( "PatternStartDate")]
        	public virtual Nullable<DateTime>  PatternStartDate {get;set;}
                
        	/// <summary>
        	/// Deceased is a string while Disabled below is Nullable&lt;Int32&gt;, so the two
        	/// status values cannot be handled by the same type checks.
        	/// </summary>
        	[AccessColumnSource( "Deceased")]
        	public virtual string  Deceased {get;set;}
                /// <summary>
                /// Country carries a minimum length of one, like CountryCode.
                /// </summary>
                [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
        	[AccessColumnSource( "Country")]
        	public virtual string  Country {get;set;}
                
        	[AccessColumnSource( "MobileTelephone")]
        	public virtual string  MobileTelephone {get;set;}
                
        	[AccessColumnSource( "Disabled")]
        	public virtual Nullable<Int32>  Disabled {get;set;}
                
        	[AccessColumnSource( "Nationality")]
        	public virtual string  Nationality {get;set;}
                
        	[AccessColumnSource( "EthnicOrigin")]
        	public virtual string  EthnicOrigin {get;set;}
                
        	/// <summary>
        	/// The contact address lines mirror Address1 to Address5 and likewise have no length
        	/// rules.
        	/// </summary>
        	[AccessColumnSource( "ContactAddress1")]
        	public virtual string  ContactAddress1 {get;set;}
                
        	[AccessColumnSource( "ContactAddress2")]
        	public virtual string  ContactAddress2 {get;set;}
                
        	[AccessColumnSource( "ContactAddress3")]
        	public virtual string  ContactAddress3 {get;set;}
                
        	[AccessColumnSource( "ContactAddress4")]
        	public virtual string  ContactAddress4 {get;set;}
                
        	[AccessColumnSource( "ContactAddress5")]
        	public virtual string  ContactAddress5 {get;set;}
                
        	[AccessColumnSource( "ContactPostcode")]
        	public virtual string  ContactPostcode {get;set;}
                
        	[AccessColumnSource( "ContactMobile")]
        	public virtual string  ContactMobile {get;set;}
                
        	[AccessColumnSource( "ContactEmail")]
        	public virtual string  ContactEmail {get;set;}
                
        	/// <summary>
        	/// A plain bool the constructor does not set, so it reads false both when never set and
        	/// when a false value was stored.
        	/// </summary>
        	[AccessColumnSource( "ContactPermissionConfirmed")]
        	public virtual bool  ContactPermissionConfirmed {get;set;}
                
        	[AccessColumnSource( "PreviousSurname")]
        	public virtual string  PreviousSurname {get;set;}
                
        	[AccessColumnSource( "PassportNumber")]
        	public virtual string  PassportNumber {get;set;}
                
        	/// <summary>
        	/// PaymentMethod and PaymentPeriod are free strings; no allowed values are checked
        	/// here.
        	/// </summary>
        	[AccessColumnSource( "PaymentMethod")]
        	public virtual string  PaymentMethod {get;set;}
                
        	[AccessColumnSource( "PaymentPeriod")]
        	public virtual string  PaymentPeriod {get;set;}
                
        	/// <summary>
        	/// ManualNICFlag and ManualSSPFlag start null because the constructor does not touch
        	/// them.
        	/// </summary>
        	[AccessColumnSource( "ManualNICFlag")]
        	public virtual Nullable<Int32>  ManualNICFlag {get;set;}
                
        	[AccessColumnSource( "ManualSSPFlag")]
        	public virtual Nullable<Int32>  ManualSSPFlag {get;set;}
                
        	/// <summary>
        	/// HolReference starts at 0; the holiday figures that follow come in matching day and
        	/// hour sets (BF, CF, Taken, Remain, Booked, BookedThisPayPeriod), all starting at 0.0.
        	/// </summary>
        	[AccessColumnSource( "HolReference")]
        	public virtual Nullable<Int16>  HolReference {get;set;}
                
        	/// <summary>
        	/// Nothing in this class keeps the day figures consistent with each other; for example
        	/// HolDaysRemain is stored, not computed from HolDaysBF, HolDaysTaken and
        	/// HolDaysBooked.
        	/// </summary>
        	[AccessColumnSource( "HolDaysBF")]
        	public virtual Nullable<Double>  HolDaysBF {get;set;}
                
        	[AccessColumnSource( "HolDaysCF")]
        	public virtual Nullable<Double>  HolDaysCF {get;set;}
                
        	[AccessColumnSource( "HolDaysTaken")]
        	public virtual Nullable<Double>  HolDaysTaken {get;set;}
                
        	[AccessColumnSource( "HolDaysRemain")]
        	public virtual Nullable<Double>  HolDaysRemain {get;set;}
                
        	[AccessColumnSource( "HolDaysBooked")]
        	public virtual Nullable<Double>  HolDaysBooked {get;set;}
                
        	[AccessColumnSource( "HolDaysBookedThisPayPeriod")]
        	public virtual Nullable<Double>  HolDaysBookedThisPayPeriod {get;set;}
                
        	/// <summary>
        	/// Hour figures are stored separately from the day figures; neither set is converted
        	/// from the other in this class.
        	/// </summary>
        	[AccessColumnSource( "HolHoursTaken")]
        	public virtual Nullable<Double>  HolHoursTaken {get;set;}
                
        	[AccessColumnSource( "HolHoursBookedThisPayPeriod")]
        	public virtual Nullable<Double>  HolHoursBookedThisPayPeriod {get;set;}
                
        	[AccessColumnSource( "HolHoursBF")]
        	public virtual Nullable<Double>  HolHoursBF {get;set;}
                
        	[AccessColumnSource( "HolHoursCF")]
        	public virtual Nullable<Double>  HolHoursCF {get;set;}
                
        	[AccessColumnSource( "HolHoursBooked")]
        	public virtual Nullable<Double>  HolHoursBooked {get;set;}
                
        	[AccessColumnSource( "HolHoursRemain")]
        	public virtual Nullable<Double>  HolHoursRemain {get;set;}
                
        	/// <summary>
        	/// UseManualHolEntitlement starts null, while ManualHolidayEntitlement and
        	/// ManualEmployeeEntitlement start at 0.0, so a new instance has zero manual figures
        	/// with the switch unset.
        	/// </summary>
        	[AccessColumnSource( "UseManualHolEntitlement")]
        	public virtual Nullable<Int32>  UseManualHolEntitlement {get;set;}
                
        	[AccessColumnSource( "ManualHolidayEntitlement")]
        	public virtual Nullable<Double>  ManualHolidayEntitlement {get;set;}
                
        	[AccessColumnSource( "ManualEmployeeEntitlement")]
        	public virtual Nullable<Double>  ManualEmployeeEntitlement {get;set;}
                
        	/// <summary>
        	/// ContractedHours starts at 0.0 and its frequency at the text "Month"; the frequency
        	/// is free text, so any other spelling is stored as given.
        	/// </summary>
        	[AccessColumnSource( "ContractedHours")]
        	public virtual Nullable<Double>  ContractedHours {get;set;}
                
        	[AccessColumnSource( "ContractedHoursFrequency")]
        	public virtual string  ContractedHoursFrequency {get;set;}
                
        	[AccessColumnSource( "DateJoinedScheme")]
        	public virtual Nullable<DateTime>  DateJoinedScheme {get;set;}
                
        	[AccessColumnSource( "HolYearStartDate")]
        	public virtual Nullable<DateTime>  HolYearStartDate {get;set;}
                
        	[AccessColumnSource( "LastPostingNLDate")]
        	public virtual Nullable<DateTime>  LastPostingNLDate {get;set;}
                
        	[AccessColumnSource( "FinalPayDateFlag")]
        	public virtual Nullable<Int32>  FinalPayDateFlag {get;set;}
                
        	/// <summary>
        	/// WaitDays and SSPBand start at 0, while the SSPTransFlag and SSPExclFlag values after
        	/// them start null.
        	/// </summary>
        	[AccessColumnSource( "WaitDays")]
        	public virtual Nullable<Int16>  WaitDays {get;set;}
                
        	[AccessColumnSource( "SSPBand")]
        	public virtual Nullable<Int16>  SSPBand {get;set;}
                
        	[AccessColumnSource( "SSPTransFlag")]
        	public virtual Nullable<Int32>  SSPTransFlag {get;set;}
                
        	[AccessColumnSource( "SSPExclFlag")]
        	public virtual Nullable<Int32>  SSPExclFlag {get;set;}
                
        	/// <summary>
        	/// StartPIWDate and EndPIWDate form a date range with no ordering check here.
        	/// </summary>
        	[AccessColumnSource( "StartPIWDate")]
        	public virtual Nullable<DateTime>  StartPIWDate {get;set;}
                
        	[AccessColumnSource( "EndPIWDate")]
        	public virtual Nullable<DateTime>  EndPIWDate {get;set;}
                
        	[AccessColumnSource( "UseManualSSPAverage")]
        	public virtual Nullable<Int32>  UseManualSSPAverage {get;set;}
                
        	/// <summary>
        	/// TaxCode is free text with no format rule; TaxCodePrevEmployment further down keeps
        	/// the earlier employer's code separately.
        	/// </summary>
        	[AccessColumnSource( "TaxCode")]
        	public virtual string  TaxCode {get;set;}
                
        	[AccessColumnSource( "Wk1BasisFlag")]
        	public virtual Nullable<Int32>  Wk1BasisFlag {get;set;}
                /// <summary>
                /// NICat carries a minimum length of one; NICont next to it is a nullable number
                /// that starts null.
                /// </summary>
                [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
        	[AccessColumnSource( "NICat")]
        	public virtual string  NICat {get;set;}
                
        	[AccessColumnSource( "NICont")]
        	public virtual Nullable<Int32>  NICont {get;set;}
                
        	/// <summary>
        	/// SLR and PGLR each have a From/To date pair starting null, an Int16 priority starting
        	/// at 0 and a Double ProtEarnings figure starting at 0.0.
        	/// </summary>
        	[AccessColumnSource( "SLRFromDate")]
        	public virtual Nullable<DateTime>  SLRFromDate {get;set;}
                
        	[AccessColumnSource( "SLRToDate")]
        	public virtual Nullable<DateTime>  SLRToDate {get;set;}
                
        	[AccessColumnSource( "SLRPriority")]
        	public virtual Nullable<Int16>  SLRPriority {get;set;}
                
        	[AccessColumnSource( "SLRProtEarnings")]
        	public virtual Nullable<Double>  SLRProtEarnings {get;set;}
                
        	[AccessColumnSource( "PGLRFromDate")]
        	public virtual Nullable<DateTime>  PGLRFromDate {get;set;}
                
        	[AccessColumnSource( "PGLRToDate")]
        	public virtual Nullable<DateTime>  PGLRToDate {get;set;}
                
        	[AccessColumnSource( "PGLRPriority")]
        	public virtual Nullable<Int16>  PGLRPriority {get;set;}
                
        	[AccessColumnSource( "PGLRProtEarnings")]
        	public virtual Nullable<Double>  PGLRProtEarnings {get;set;}
                
        	/// <summary>
        	/// HolidayFundToAccrue, EmployeeEntitlement and EmployeeEntitlementToDate all start at
        	/// 0.0.
        	/// </summary>
        	[AccessColumnSource( "HolidayFundToAccrue")]
        	public virtual Nullable<Double>  HolidayFundToAccrue {get;set;}
                
        	[AccessColumnSource( "EmployeeEntitlement")]
        	public virtual Nullable<Double>  EmployeeEntitlement {get;set;}
                
        	[AccessColumnSource( "EmployeeEntitlementToDate")]
        	public virtual Nullable<Double>  EmployeeEntitlementToDate {get;set;}
                
        	[AccessColumnSource( "PayslipComment")]
        	public virtual string  PayslipComment {get;set;}
                
        	[AccessColumnSource( "PayByNet")]
        	public virtual Nullable<Int32>  PayByNet {get;set;}
                
        	/// <summary>
        	/// PensionableSalary starts at 0.0 while its PensSalEffectiveDate starts null.
        	/// </summary>
        	[AccessColumnSource( "PensionableSalary")]
        	public virtual Nullable<Double>  PensionableSalary {get;set;}
                
        	[AccessColumnSource( "PensSalEffectiveDate")]
        	public virtual Nullable<DateTime>  PensSalEffectiveDate {get;set;}
                
        	/// <summary>
        	/// LastNICatForm starts at 0, and LastWeekAveCalc, an Int32, also starts at 0.
        	/// </summary>
        	[AccessColumnSource( "LastNICatForm")]
        	public virtual Nullable<Int16>  LastNICatForm {get;set;}
                
        	[AccessColumnSource( "LastWeekAveCalc")]
        	public virtual Nullable<Int32>  LastWeekAveCalc {get;set;}
                
        	/// <summary>
        	/// BasicSalary starts at 0.0 with SalaryEvery set to "Month", the same starting text as
        	/// ContractedHoursFrequency.
        	/// </summary>
        	[AccessColumnSource( "BasicSalary")]
        	public virtual Nullable<Double>  BasicSalary {get;set;}
                
        	[AccessColumnSource( "SalaryEvery")]
        	public virtual string  SalaryEvery {get;set;}
                
        	[AccessColumnSource( "ManualPension")]
        	public virtual Nullable<Int32>  ManualPension {get;set;}
                
        	/// <summary>
        	/// Starts at 0.0; UseManualSSPAverage above is a separate nullable value that starts
        	/// null.
        	/// </summary>
        	[AccessColumnSource( "SspAverage8WeeksPay")]
        	public virtual Nullable<Double>  SspAverage8WeeksPay {get;set;}
                
        	/// <summary>
        	/// InitialForm and P46Statements start at 0; InitialFormText and P46StatementD further
        	/// down are separate columns with no link enforced here.
        	/// </summary>
        	[AccessColumnSource( "InitialForm")]
        	public virtual Nullable<Int16>  InitialForm {get;set;}
                
        	[AccessColumnSource( "P46Statements")]
        	public virtual Nullable<Int16>  P46Statements {get;set;}
                
        	/// <summary>
        	/// DepartmentReference and DepartmentName have no annotations, unlike the cost-centre
        	/// pair below.
        	/// </summary>
        	[AccessColumnSource( "DepartmentReference")]
        	public virtual string  DepartmentReference {get;set;}
                
        	[AccessColumnSource( "DepartmentName")]
        	public virtual string  DepartmentName {get;set;}
                /// <summary>
                /// Minimum length zero here, so unlike the properties annotated with a minimum of
                /// one, an empty string meets the minimum.
                /// </summary>
                [StringLength(-1, MinimumLength=0, ErrorMessage = "")]
        	[AccessColumnSource( "CostCentreReference")]
        	public virtual string  CostCentreReference {get;set;}
                [StringLength(-1, MinimumLength=0, ErrorMessage = "")]
        	[AccessColumnSource( "CostCentreName")]
        	public virtual string  CostCentreName {get;set;}
                
        	[AccessColumnSource( "EnterPaymentNotes")]
        	public virtual string  EnterPaymentNotes {get;set;}
                
        	[AccessColumnSource( "WelfareToWork")]
        	public virtual Nullable<Int32>  WelfareToWork {get;set;}
                
        	[AccessColumnSource( "QualifyingSchemeOptOut")]
        	public virtual Nullable<Int32>  QualifyingSchemeOptOut {get;set;}
                
        	/// <summary>
        	/// OptOutDate starts null regardless of QualifyingSchemeOptOut; no check ties the two
        	/// together here.
        	/// </summary>
        	[AccessColumnSource( "OptOutDate")]
        	public virtual Nullable<DateTime>  OptOutDate {get;set;}
                
        	[AccessColumnSource( "NonUKWorker")]
        	public virtual Nullable<Int32>  NonUKWorker {get;set;}
                
        	/// <summary>
        	/// An Int16 code with no constructor default, so it starts null.
        	/// </summary>
        	[AccessColumnSource( "AccomodationStatus")]
        	public virtual Nullable<Int16>  AccomodationStatus {get;set;}
                
        	/// <summary>
        	/// EEACitizen, Epm6Scheme and RecentlyBereaved are plain bools set to false by the
        	/// constructor.
        	/// </summary>
        	[AccessColumnSource( "EEACitizen")]
        	public virtual bool  EEACitizen {get;set;}
                
        	[AccessColumnSource( "Epm6Scheme")]
        	public virtual bool  Epm6Scheme {get;set;}
                
        	[AccessColumnSource( "RecentlyBereaved")]
        	public virtual bool  RecentlyBereaved {get;set;}
                
        	[AccessColumnSource( "AnnualPension")]
        	public virtual Nullable<Double>  AnnualPension {get;set;}
                
        	/// <summary>
        	/// PayrollID is free text; PreviousPayrollIDStatus is an Int16 code that starts null.
        	/// </summary>
        	[AccessColumnSource( "PayrollID")]
        	public virtual string  PayrollID {get;set;}
                
        	[AccessColumnSource( "PreviousPayrollIDStatus")]
        	public virtual Nullable<Int16>  PreviousPayrollIDStatus {get;set;}
                
        	/// <summary>
        	/// This prefixed group of codes, hours and salary figures all start null, since the
        	/// constructor sets only the pension contribution basis among them.
        	/// </summary>
        	[AccessColumnSource( "GarradexOfficerOrPractitioner")]
        	public virtual Nullable<Int16>  GarradexOfficerOrPractitioner {get;set;}
                
        	[AccessColumnSource( "GarradexCapacityCode")]
        	public virtual Nullable<Int16>  GarradexCapacityCode {get;set;}
                
        	[AccessColumnSource( "GarradexContractedHours")]
        	public virtual Nullable<Double>  GarradexContractedHours {get;set;}
                
        	[AccessColumnSource( "GarradexWTE")]
        	public virtual Nullable<Double>  GarradexWTE {get;set;}
                
        	[AccessColumnSource( "GarradexHourlyRate")]
        	public virtual Nullable<Double>  GarradexHourlyRate {get;set;}
                
        	[AccessColumnSource( "GarradexOfficerSalary")]
        	public virtual Nullable<Double>  GarradexOfficerSalary {get;set;}
                
        	[AccessColumnSource( "GarradexAnnualisedSalary")]
        	public virtual Nullable<Double>  GarradexAnnualisedSalary {get;set;}
                
        	[AccessColumnSource( "GarradexSDNumber")]
        	public virtual string  GarradexSDNumber {get;set;}
                
        	[AccessColumnSource( "GarradexEmploymentType")]
        	public virtual Nullable<Int16>  GarradexEmploymentType {get;set;}
                
        	[AccessColumnSource( "GarradexOfficerSalaryAdjustment")]
        	public virtual Nullable<Double>  GarradexOfficerSalaryAdjustment {get;set;}
                
        	[AccessColumnSource( "GarradexTierNumber")]
        	public virtual Nullable<Int32>  GarradexTierNumber {get;set;}
                
        	/// <summary>
        	/// The one non-nullable Int16 property; the constructor sets it to 0, and it cannot
        	/// represent a missing value.
        	/// </summary>
        	[AccessColumnSource( "GARRADEXPensionContributionBasis")]
        	public virtual Int16  GARRADEXPensionContributionBasis {get;set;}
                
        	/// <summary>
        	/// UseDocumentHosting is a bool set to false by the constructor; DocumentHostingLogin
        	/// beside it starts null.
        	/// </summary>
        	[AccessColumnSource( "UseDocumentHosting")]
        	public virtual bool  UseDocumentHosting {get;set;}
                
        	[AccessColumnSource( "DocumentHostingLogin")]
        	public virtual string  DocumentHostingLogin {get;set;}
                
        	/// <summary>
        	/// A plain bool the constructor does not set, so it starts false.
        	/// </summary>
        	[AccessColumnSource( "EmploymentVerificationStatus")]
        	public virtual bool  EmploymentVerificationStatus {get;set;}
                [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
        	[AccessColumnSource( "InitialFormText")]
        	public virtual string  InitialFormText {get;set;}
                
        	/// <summary>
        	/// The previous-employment group holds a tax district, reference, leaving date, tax
        	/// code and a flag matching Wk1BasisFlag, all starting null.
        	/// </summary>
        	[AccessColumnSource( "PreviousTaxDistrict")]
        	public virtual string  PreviousTaxDistrict {get;set;}
                
        	[AccessColumnSource( "PreviousTaxRef")]
        	public virtual string  PreviousTaxRef {get;set;}
                
        	[AccessColumnSource( "DateLeftPrevEmployment")]
        	public virtual Nullable<DateTime>  DateLeftPrevEmployment {get;set;}
                
        	[AccessColumnSource( "TaxCodePrevEmployment")]
        	public virtual string  TaxCodePrevEmployment {get;set;}
                
        	[AccessColumnSource( "Wk1BasisFlagPrevEmployment")]
        	public virtual Nullable<Int32>  Wk1BasisFlagPrevEmployment {get;set;}
                
        	[AccessColumnSource( "P46StatementD")]
        	public virtual Nullable<Int32>  P46StatementD {get;set;}
                
        	/// <summary>
        	/// UserID starts at 0, not null, so a zero here can mean either never assigned or a
        	/// stored 0.
        	/// </summary>
        	[AccessColumnSource( "UserID")]
        	public virtual Nullable<Int32>  UserID {get;set;}
                
        	[AccessColumnSource( "MinimumWageChk")]
        	public virtual Nullable<Int32>  MinimumWageChk {get;set;}
                
        	[AccessColumnSource( "Apprentice")]
        	public virtual Nullable<Int32>  Apprentice {get;set;}
                
        	/// <summary>
        	/// UseElectronicPayslip starts null; the agreement date, email address and password
        	/// after it are independent columns with no rules in this class.
        	/// </summary>
        	[AccessColumnSource( "UseElectronicPayslip")]
        	public virtual Nullable<Int32>  UseElectronicPayslip {get;set;}
                
        	[AccessColumnSource( "ElectronicPaySlipAgreementDate")]
        	public virtual Nullable<DateTime>  ElectronicPaySlipAgreementDate {get;set;}
                
        	[AccessColumnSource( "ElectronicPayslipEmailAddress")]
        	public virtual string  ElectronicPayslipEmailAddress {get;set;}
                
        	[AccessColumnSource( "ElectronicPayslipPassword")]
        	public virtual string  ElectronicPayslipPassword {get;set;}
                
        	/// <summary>
        	/// The Statement properties are free text apart from StatementUpdateRequired, a
        	/// nullable Int32 that starts null.
        	/// </summary>
        	[AccessColumnSource( "StatementOfEmployment")]
        	public virtual string  StatementOfEmployment {get;set;}
                
        	[AccessColumnSource( "StatementUpdateRequired")]
        	public virtual Nullable<Int32>  StatementUpdateRequired {get;set;}
                
        	[AccessColumnSource( "StatementNoticePeriod")]
        	public virtual string  StatementNoticePeriod {get;set;}
                
        	[AccessColumnSource( "StatementNoticeDetails")]
        	public virtual string  StatementNoticeDetails {get;set;}
                
        	[AccessColumnSource( "StatementEmploymentPeriod")]
        	public virtual string  StatementEmploymentPeriod {get;set;}
                
        	[AccessColumnSource( "StatementEmploymentDetails")]
        	public virtual string  StatementEmploymentDetails {get;set;}
                
        	[AccessColumnSource( "StatementSSPTerms")]
        	public virtual string  StatementSSPTerms {get;set;}
                
        	[AccessColumnSource( "StatementSSPDetails")]
        	public virtual string  StatementSSPDetails {get;set;}
                
        	/// <summary>
        	/// EmploymentUntilDate, EmpPeriodDuration and EmpPeriodTimeScale describe a period;
        	/// only the duration is defaulted, to 0, and the time scale is free text.
        	/// </summary>
        	[AccessColumnSource( "EmploymentUntilDate")]
        	public virtual Nullable<DateTime>  EmploymentUntilDate {get;set;}
                
        	[AccessColumnSource( "EmpPeriodDuration")]
        	public virtual Nullable<Int16>  EmpPeriodDuration {get;set;}
                
        	[AccessColumnSource( "EmpPeriodTimeScale")]
        	public virtual string  EmpPeriodTimeScale {get;set;}
                
        	[AccessColumnSource( "CurrentJobTitle")]
        	public virtual string  CurrentJobTitle {get;set;}
                
        	[AccessColumnSource( "EmpStatusType")]
        	public virtual string  EmpStatusType {get;set;}
                
        	/// <summary>
        	/// A plain bool set to false by the constructor.
        	/// </summary>
        	[AccessColumnSource( "NetOfForeignTax")]
        	public virtual bool  NetOfForeignTax {get;set;}
                
        	/// <summary>
        	/// ApprenticeshipStartDate and ApprenticeshipEndDate form a date range with no ordering
        	/// check here.
        	/// </summary>
        	[AccessColumnSource( "ApprenticeshipStartDate")]
        	public virtual Nullable<DateTime>  ApprenticeshipStartDate {get;set;}
                
        	[AccessColumnSource( "ApprenticeshipEndDate")]
        	public virtual Nullable<DateTime>  ApprenticeshipEndDate {get;set;}
                
        	/// <summary>
        	/// Starts at -1 from the constructor, not 0, so a test against 0 or null does not
        	/// detect an untouched instance.
        	/// </summary>
        	[AccessColumnSource( "StudentLoanPlanType")]
        	public virtual Nullable<Int32>  StudentLoanPlanType {get;set;}
                
        	/// <summary>
        	/// RightToWorkConfirmStatus and RightToWorkDocumentType also start at -1, while
        	/// RightToWorkExpiryDate starts null.
        	/// </summary>
        	[AccessColumnSource( "RightToWorkConfirmStatus")]
        	public virtual Nullable<Int32>  RightToWorkConfirmStatus {get;set;}
                
        	[AccessColumnSource( "RightToWorkDocumentType")]
        	public virtual Nullable<Int16>  RightToWorkDocumentType {get;set;}
                
        	[AccessColumnSource( "RightToWorkExpiryDate")]
        	public virtual Nullable<DateTime>  RightToWorkExpiryDate {get;set;}
                /// <summary>
                /// UUID is a string with a minimum length of one; no format check is applied in
                /// this class.
                /// </summary>
                [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
        	[AccessColumnSource( "UUID")]
        	public virtual string  UUID {get;set;}
                /// <summary>
                /// The text reason and the Int16 EnrolmentExclusionReasonValue below are separate
                /// columns; the value starts at 0, the text carries a minimum length of one, and no
                /// link between them is enforced here.
                /// </summary>
                [StringLength(-1, MinimumLength=1, ErrorMessage = "")]
        	[AccessColumnSource( "EmployeeEnrolmentExclusionReason")]
        	public virtual string  EmployeeEnrolmentExclusionReason {get;set;}
                
        	[AccessColumnSource( "EnrolmentExclusionReasonValue")]
        	public virtual Nullable<Int16>  EnrolmentExclusionReasonValue {get;set;}
        
    }
}
