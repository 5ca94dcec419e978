/*
 * Holds one employee's record for payroll: personal details, pay, tax, loans, pension, holiday and
 * right-to-work settings are auto-properties, most tagged with an AccessColumnSource name, while
 * eleven sub-entity properties hold grouped details. The constructor builds every sub-entity and
 * assigns defaults, so a new instance has no null sub-entity but still has null names, NI number,
 * UUID and date of birth. Validate lazily yields its own field checks, each gated by the
 * validation context, and then passes through what EntityValidator yields. Clone copies scalar
 * values into a freshly constructed instance and routes sub-entities and identifier references
 * through Entity.NestedClone. GetHashCode folds scalar values and the three identifier references
 * through Entity.Hash.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices {
	/// <summary>
	/// Each employee is one instance. The uid and parent fields are the only state not held in
	/// auto-properties, and both start as fresh identifiers, so UID and Parent are non-null after
	/// construction. The two table names share one attribute string. Each mapped property carries
	/// its own column name in AccessColumnSource, while UID, Parent and the sub-entity properties
	/// carry none.
	/// </summary>
	[MetadataType( typeof( EmployeeEntityMetadata ) )]
	[AccessTableSource("sgtbl_EmployeeDetails sgtbl_EmployeePersonal")]
	public class EmployeeEntity : IDomainEntity, IDomainEntityAccessLevel {
		/// <summary>
		/// Starts as a new EmployeeIdentifier, so UID is non-null until a caller assigns null.
		/// Clone does not copy it, so a clone keeps its own fresh identifier rather than this one.
		/// </summary>
		private EmployeeIdentifier uid = new EmployeeIdentifier();
		/// <summary>
		/// Created once per instance. Its type is the one ParentIdentityType reports, and Validate
		/// passes it through Parent into every result it builds.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		/// <summary>
		/// The setter casts, so an IIdentifier of any type other than EmployeeIdentifier throws
		/// InvalidCastException. Null is accepted by the cast and is then reported by the first
		/// check in Validate.
		/// </summary>
		public virtual IIdentifier UID {
			get {
				return this.uid;
			}
			set {
				this.uid = (EmployeeIdentifier) value;
			}
		}

		public virtual IParentIdentifier Parent {
			get {
				return this.parent;
			}
			set {
				if ( this.uid == null ) {
					this.uid = new EmployeeIdentifier();
				}
			}
		}

		/// <summary>
		/// Fixed at false for every instance, whatever Parent returns.
		/// </summary>
		public virtual bool HasParent {
			get {
				return false;
			}
		}

		/// <summary>
		/// Names the runtime type UID holds, matching the cast in its setter.
		/// </summary>
		public virtual Type IdentityType {
			get {
				return typeof( EmployeeIdentifier );
			}
		}

		/// <summary>
		/// Matches the type of the parent field behind Parent.
		/// </summary>
		public virtual Type ParentIdentityType {
			get {
				return typeof( CompanyIdentifier );
			}
		}

		/// <summary>
		/// Runs lazily as an iterator, so no check executes until the caller enumerates. A caller
		/// that stops early skips the remaining checks, including the EntityValidator pass at the
		/// end. Each check here except the first asks validationContext.ShouldValidate for its
		/// member name, so the context decides which ones run. Every result carries the message,
		/// the member name, UID and Parent.
		/// </summary>
		public virtual IEnumerable<IValidationResult> Validate( IEntityValidationContext validationContext ) {
			// This check ignores the context. A null validationContext is first touched by the
			// AccessLevel check below, so a null-UID result is yielded before any
			// NullReferenceException.
			if ( this.UID == null ) {
				yield return new ValidationResult( "This entity must have a UID.", "UID", this.UID, this.Parent );
			}

			// AccessLevel must lie between 0 and 9 inclusive, the same bounds as its Range
			// attribute, and null is allowed. For example, -1 yields the minimum message and 10
			// yields the maximum message. Each bound has its own block, so one value triggers at
			// most one of the two.
			if ( validationContext.ShouldValidate( "AccessLevel" ) ) {
				if ( this.AccessLevel != null ) {
					// The short? is widened to int? before the comparison; a null value never
					// reaches this line because of the check above.
					if ( ( (int?) this.AccessLevel ) < 0 ) {
						yield return new ValidationResult( string.Format( "This field has a minimum value of {0}.", ( 0 ) ), "AccessLevel", this.UID, this.Parent );
					}
				}
			}

			if ( validationContext.ShouldValidate( "AccessLevel" ) ) {
				if ( this.AccessLevel != null ) {
					if ( ( (int?) this.AccessLevel ) > 9 ) {
						yield return new ValidationResult( string.Format( "This field has a maximum value of {0}.", ( 9 ) ), "AccessLevel", this.UID, this.Parent );
					}
				}
			}

			// Null or empty comments pass. A 71-character comment yields one result and a
			// 70-character one yields none, the same limit as the StringLength attribute on
			// PayslipComment.
			if ( validationContext.ShouldValidate( "PayslipComment" ) && !string.IsNullOrEmpty( this.PayslipComment ) && this.PayslipComment.Length > 70 ) {
				yield return new ValidationResult( string.Format( "This field has a maximum length of {0}.", ( 70 ) ), "PayslipComment", this.UID, this.Parent );
			}

			// The same pattern with a limit of 50: a 51-character job title fails, while null and
			// empty pass.
			if ( validationContext.ShouldValidate( "JobTitle" ) && !string.IsNullOrEmpty( this.JobTitle ) && this.JobTitle.Length > 50 ) {
				yield return new ValidationResult( string.Format( "This field has a maximum length of {0}.", ( 50 ) ), "JobTitle", this.UID, this.Parent );
			}

			// The same pattern with a limit of 35 for PayrollID.
			if ( validationContext.ShouldValidate( "PayrollID" ) && !string.IsNullOrEmpty( this.PayrollID ) && this.PayrollID.Length > 35 ) {
				yield return new ValidationResult( string.Format( "This field has a maximum length of {0}.", ( 35 ) ), "PayrollID", this.UID, this.Parent );
			}

			// EmployeeUUID must be present and non-empty. Null fails here and "" fails in the next
			// block. Because that block requires a non-null value, one value never yields both
			// results, and a string of spaces passes both.
			if ( validationContext.ShouldValidate( "EmployeeUUID" ) && this.EmployeeUUID == null ) {
				yield return new ValidationResult( "This field cannot be null.", "EmployeeUUID", this.UID, this.Parent );
			}

			if ( validationContext.ShouldValidate( "EmployeeUUID" ) && this.EmployeeUUID != null && this.EmployeeUUID == string.Empty ) {
				yield return new ValidationResult( "This field cannot be empty.", "EmployeeUUID", this.UID, this.Parent );
			}

			// Surname, Forename and NINumber each fail when null or "", giving the minimum-length
			// result. The constructor leaves all three null, so a new EmployeeEntity fails them
			// whenever the context enables them.
			if ( validationContext.ShouldValidate( "Surname" ) ) {
				if ( string.IsNullOrEmpty( this.Surname ) || this.Surname.Length < 1 ) {
					yield return new ValidationResult( string.Format( "This field has a minimum length of {0}.", ( 1 ) ), "Surname", this.UID, this.Parent );
				}
			}

			if ( validationContext.ShouldValidate( "Forename" ) ) {
				if ( string.IsNullOrEmpty( this.Forename ) || this.Forename.Length < 1 ) {
					yield return new ValidationResult( string.Format( "This field has a minimum length of {0}.", ( 1 ) ), "Forename", this.UID, this.Parent );
				}
			}

			if ( validationContext.ShouldValidate( "NINumber" ) ) {
				if ( string.IsNullOrEmpty( this.NINumber ) || this.NINumber.Length < 1 ) {
					yield return new ValidationResult( string.Format( "This field has a minimum length of {0}.", ( 1 ) ), "NINumber", this.UID, this.Parent );
				}
			}

			// Unlike Surname, Country may be null; only the empty string fails. CountryCode below
			// follows the same rule.
			if ( validationContext.ShouldValidate( "Country" ) && this.Country != null && this.Country == string.Empty ) {
				yield return new ValidationResult( "This field cannot be empty.", "Country", this.UID, this.Parent );
			}

			if ( validationContext.ShouldValidate( "CountryCode" ) && this.CountryCode != null && this.CountryCode == string.Empty ) {
				yield return new ValidationResult( "This field cannot be empty.", "CountryCode", this.UID, this.Parent );
			}

			// The shared EntityValidator pass runs last, and only after every result above has
			// been consumed. The foreach casts each item to ValidationResult, so an item of
			// another type would throw InvalidCastException during enumeration.
			foreach ( ValidationResult validationResult in EntityValidator.Validate( this, validationContext ) ) {
				yield return validationResult;
			}
		}

		/// <summary>
		/// The sub-entities must be created first, because the later lines assign their members,
		/// such as HolidayEntitlement.DaysBroughtForward, and would throw NullReferenceException on
		/// a null sub-entity. EmergencyContactAddress and EmergencyContactDetails get their own
		/// instances, separate from Address and Contact, so editing one does not change the other.
		/// Clone relies on this constructor to supply the targets it passes to Entity.NestedClone.
		/// </summary>
		public EmployeeEntity() {
			this.HolidayEntitlement = new HolidayEntitlementEntity();
			this.PreviousSSP = new PreviousSSPInformationEntity();
			this.SalaryDetails = new SalaryEntity();
			this.PreviousEmployment = new PreviousEmploymentEntity();
			this.EPayslip = new ElectronicPayslipEntity();
			this.Terms = new TermsOfEmploymentEntity();
			this.Address = new AddressEntity();
			this.Contact = new ContactDetailsEntity();
			this.EmployeePicture = new EmployeePictureEntity();
			this.EmergencyContactAddress = new AddressEntity();
			this.EmergencyContactDetails = new ContactDetailsEntity();
			// From here on the lines assign defaults. Anything not assigned keeps its language
			// default: Surname, EmployeeUUID and DateOfBirth stay null, Wk1Basis stays false, and
			// HolidayScheme, Department and CostCentre stay null.
			this.ManualNIC = false;
			this.ManualSSP = false;
			this.HolidayEntitlement.DaysBroughtForward = 0;
			this.HolidayEntitlement.DaysTaken = 0;
			this.HolidayEntitlement.DaysRemaining = 0;
			this.HolidayEntitlement.DaysBooked = 0;
			this.FinalPayDateFlag = false;
			this.PreviousSSP.WaitingDaysServed = 0;
			this.PreviousSSP.EntitledToSSP = 0;
			this.PreviousSSP.Transferred = false;
			this.PreviousSSP.Excluded = false;
			this.NICategory = NICategory.A;
			this.StudentLoanPriority = 0;
			this.StudentLoanProtectedEarnings = 0;
			this.PostgraduateLoanPriority = 0;
			this.PostgraduateLoanProtectedEarnings = 0;
			// 0 lies inside the 0 to 9 range that Validate enforces, so this default never fails
			// that check.
			this.AccessLevel = 0;
			this.HolidayFundToAccrue = 0;
			this.EmployeeEntitlement = 0;
			this.EmployeeEntitlementToDate = 0;
			this.SalaryDetails.PayByNet = false;
			this.PensionableSalary = 0;
			this.LastNICatForm = 0;
			this.LastWeekAveCalc = 0;
			this.SalaryDetails.BasicSalary = 0;
			this.SalaryDetails.SalaryEvery = SalaryEvery.Month;
			this.PensionManuallyCalculated = false;
			this.PreviousSSP.Average8WeeksPay = 0;
			this.StartingWorkForm = StartingWorkForm.OldEmployee;
			this.P46Statements = P46Statements.NotChecked;
			// These three mailbox flags are the only booleans set to true; every other bool
			// property on a new instance is false.
			this.ViewInP45StarterMailbox = true;
			this.ViewInP45LeaverMailbox = true;
			this.ViewInP46Mailbox = true;
			this.HolidayEntitlement.HoursBroughtForward = 0;
			this.HolidayEntitlement.HoursTaken = 0;
			this.HolidayEntitlement.HoursRemaining = 0;
			this.HolidayEntitlement.HoursBooked = 0;
			this.PreviousSSP.UseManualAveragePay = false;
			this.P46StatementD = false;
			this.HolidayEntitlement.UseManualEntitlement = false;
			this.HolidayEntitlement.ManualEntitlement = 0;
			this.HolidayEntitlement.ManualEmployeeEntitlement = 0;
			this.SalaryDetails.ContractedHours = 0;
			this.SalaryDetails.ContractedHoursEvery = EmployeeContractedHoursEvery.Month;
			this.HolidayEntitlement.DaysCF = 0;
			this.HolidayEntitlement.HoursCF = 0;
			this.HolidayEntitlement.DaysBookedThisPayPeriod = 0;
			this.HolidayEntitlement.HoursBookedThisPayPeriod = 0;
			this.EPayslip.UseElectronicPayslip = false;
			this.Terms.StatementUpdateRequired = false;
			this.Terms.EmployeePeriodDuration = 0;
			this.WelfareToWork = false;
			// P45StarterDeclaration, StudentLoanPlanType and RightToWorkConfirmStatus start at -1
			// rather than null, so code testing them for null sees a value on a new instance.
			this.P45StarterDeclaration = -1;
			this.StarterForFPS = false;
			this.QualifyingSchemeOptOutFlag = false;
			this.NonUKWorker = false;
			this.EnrolmentExclusionReason = ExclusionReason.NonExcluded;
			this.Apprentice = false;
			this.NetOfForeignTax = false;
			this.StudentLoanPlanType = -1;
			// These are real values rather than blanks, so a new instance reports Mr, Male and
			// Single, and nothing marks them as unentered.
			this.Title = "Mr";
			this.Gender = Gender.Male;
			this.MaritalStatus = MaritalStatus.Single;
			this.NumberOfDaysHolidayAccrued = 0;
			this.DirectorStatus = DirectorStatus.NotDirector;
			this.PayStatus = PayStatus.Live;
			this.UseAttachmentTables = false;
			this.Deceased = false;
			this.RightToWorkDocumentType = RightToWorkDocumentType.PassportUkOrIrish;
			this.RightToWorkConfirmStatus = -1;
		}

		/// <summary>
		/// This property and the ten sub-entity properties that follow are created by the
		/// constructor, and their setters accept null. None of them has a column attribute. Clone
		/// routes each through Entity.NestedClone, and GetHashCode leaves all eleven out.
		/// </summary>
		public virtual HolidayEntitlementEntity HolidayEntitlement {
			get;
			set;
		}

		public virtual PreviousSSPInformationEntity PreviousSSP {
			get;
			set;
		}

		public virtual SalaryEntity SalaryDetails {
			get;
			set;
		}

		public virtual PreviousEmploymentEntity PreviousEmployment {
			get;
			set;
		}

		public virtual ElectronicPayslipEntity EPayslip {
			get;
			set;
		}

		public virtual TermsOfEmploymentEntity Terms {
			get;
			set;
		}

		/// <summary>
		/// Address is the only sub-entity property with an Audit attribute, and it names its Line1
		/// child field.
		/// </summary>
		[Audit( AuditAreas.Employee, ChildFieldNames = new string[] { "Line1" } )]
		public virtual AddressEntity Address {
			get;
			set;
		}

		public virtual ContactDetailsEntity Contact {
			get;
			set;
		}

		public virtual EmployeePictureEntity EmployeePicture {
			get;
			set;
		}

		public virtual AddressEntity EmergencyContactAddress {
			get;
			set;
		}

		public virtual ContactDetailsEntity EmergencyContactDetails {
			get;
			set;
		}

		/// <summary>
		/// Not set by the constructor, so it starts at the enum's zero value; the same holds for
		/// PaymentPeriod and EmploymentType.
		/// </summary>
		[AccessColumnSource( "PaymentMethod" )]
		public virtual EmployeePaymentMethod PaymentMethod {
			get;
			set;
		}

		[AccessColumnSource( "PaymentPeriod" )]
		public virtual EmployeePaymentPeriod PaymentPeriod {
			get;
			set;
		}

		[AccessColumnSource( "ManualNICFlag" )]
		public virtual bool ManualNIC {
			get;
			set;
		}

		[AccessColumnSource( "ManualSSPFlag" )]
		public virtual bool ManualSSP {
			get;
			set;
		}

		/// <summary>
		/// Stays null until assigned, as do Department and CostCentre. Clone passes these three
		/// through Entity.NestedClone with a null target, and GetHashCode includes them.
		/// </summary>
		[AccessColumnSource( "HolReference" )]
		public virtual IIdentifier HolidayScheme {
			get;
			set;
		}

		[AccessColumnSource( "LastProcessedDate" )]
		public virtual DateTime? LastProcessedDate {
			get;
			set;
		}

		[AccessColumnSource( "LastPostingNLDate" )]
		public virtual DateTime? LastPostingNLDate {
			get;
			set;
		}

		[AccessColumnSource( "FinalPayDateFlag" )]
		public virtual bool FinalPayDateFlag {
			get;
			set;
		}

		/// <summary>
		/// Has no default and no check in Validate, so a new instance holds null here.
		/// </summary>
		[AccessColumnSource( "TaxCode" )]
		public virtual string TaxCode {
			get;
			set;
		}

		[AccessColumnSource( "Wk1BasisFlag" )]
		public virtual bool Wk1Basis {
			get;
			set;
		}

		[AccessColumnSource( "NICat" )]
		public virtual NICategory NICategory {
			get;
			set;
		}

		[AccessColumnSource( "NICont" )]
		public virtual bool NIContractedOut {
			get;
			set;
		}

		[AccessColumnSource( "LastCalculatedDate" )]
		public virtual DateTime? LastCalculatedDate {
			get;
			set;
		}

		/// <summary>
		/// The student loan and postgraduate loan fields come in matching sets of from date, to
		/// date, priority and protected earnings. The constructor sets priority and protected
		/// earnings to 0 but leaves both dates null.
		/// </summary>
		[AccessColumnSource( "SLRFromDate" )]
		public virtual DateTime? StudentLoanFromDate {
			get;
			set;
		}

		[AccessColumnSource( "SLRToDate" )]
		public virtual DateTime? StudentLoanToDate {
			get;
			set;
		}

		[AccessColumnSource( "SLRPriority" )]
		public virtual short? StudentLoanPriority {
			get;
			set;
		}

		[AccessColumnSource( "SLRProtEarnings" )]
		public virtual double? StudentLoanProtectedEarnings {
			get;
			set;
		}

		[AccessColumnSource( "PGLRFromDate" )]
		public virtual DateTime? PostgraduateLoanFromDate {
			get;
			set;
		}

		[AccessColumnSource( "PGLRToDate" )]
		public virtual DateTime? PostgraduateLoanToDate {
			get;
			set;
		}

		[AccessColumnSource( "PGLRPriority" )]
		public virtual short? PostgraduateLoanPriority {
			get;
			set;
		}

		[AccessColumnSource( "PGLRProtEarnings" )]
		public virtual double? PostgraduateLoanProtectedEarnings {
			get;
			set;
		}

		/// <summary>
		/// Validate repeats these 0 to 9 bounds in its own checks and lets null through; the
		/// constructor sets 0.
		/// </summary>
		[Range( typeof( short ), "0", "9", ErrorMessage = "" )]
		[AccessColumnSource( "Sensitivity" )]
		public virtual short? AccessLevel {
			get;
			set;
		}

		[AccessColumnSource( "HolidayFundToAccrue" )]
		public virtual double? HolidayFundToAccrue {
			get;
			set;
		}

		[AccessColumnSource( "EmployeeEntitlement" )]
		public virtual double? EmployeeEntitlement {
			get;
			set;
		}

		[AccessColumnSource( "EmployeeEntitlementToDate" )]
		public virtual double? EmployeeEntitlementToDate {
			get;
			set;
		}

		/// <summary>
		/// 70 is also the limit Validate checks in its own code, where null and empty count as
		/// valid.
		/// </summary>
		[StringLength( 70, MinimumLength = -1, ErrorMessage = "" )]
		[AccessColumnSource( "PayslipComment" )]
		public virtual string PayslipComment {
			get;
			set;
		}

		[AccessColumnSource( "PensionableSalary" )]
		public virtual double? PensionableSalary {
			get;
			set;
		}

		[AccessColumnSource( "PensSalEffectiveDate" )]
		public virtual DateTime? PensionableSalaryEffectiveDate {
			get;
			set;
		}

		[AccessColumnSource( "LastNICatForm" )]
		public virtual short? LastNICatForm {
			get;
			set;
		}

		[AccessColumnSource( "LastWeekAveCalc" )]
		public virtual int? LastWeekAveCalc {
			get;
			set;
		}

		[AccessColumnSource( "ManualPension" )]
		public virtual bool PensionManuallyCalculated {
			get;
			set;
		}

		[AccessColumnSource( "InitialForm" )]
		public virtual StartingWorkForm StartingWorkForm {
			get;
			set;
		}

		[AccessColumnSource( "P46Statements" )]
		public virtual P46Statements P46Statements {
			get;
			set;
		}

		[AccessColumnSource( "ViewInP45StarterMailbox" )]
		public virtual bool ViewInP45StarterMailbox {
			get;
			set;
		}

		[AccessColumnSource( "ViewInP45LeaverMailbox" )]
		public virtual bool ViewInP45LeaverMailbox {
			get;
			set;
		}

		[AccessColumnSource( "ViewInP46Mailbox" )]
		public virtual bool ViewInP46Mailbox {
			get;
			set;
		}

		[AccessColumnSource( "P46StatementD" )]
		public virtual bool P46StatementD {
			get;
			set;
		}

		[AccessColumnSource( "IncludeOutstandingSxP" )]
		public virtual bool IncludeOutstandingSxP {
			get;
			set;
		}

		[AccessColumnSource( "IncludeOutstandingLoans" )]
		public virtual bool IncludeOutstandingLoans {
			get;
			set;
		}

		[AccessColumnSource( "IncludeOutstandingHolidayFund" )]
		public virtual bool IncludeOutstandingHolidayFund {
			get;
			set;
		}

		[AccessColumnSource( "DateJoinedScheme" )]
		public virtual DateTime? DateJoinedScheme {
			get;
			set;
		}

		[AccessColumnSource( "HolYearStartDate" )]
		public virtual DateTime? HolYearStartDate {
			get;
			set;
		}

		[AccessColumnSource( "MinimumWageChk" )]
		public virtual bool MinimumWageChk {
			get;
			set;
		}

		/// <summary>
		/// The 50-character limit is repeated in Validate.
		/// </summary>
		[StringLength( 50, MinimumLength = -1, ErrorMessage = "" )]
		[AccessColumnSource( "JobTitle" )]
		public virtual string JobTitle {
			get;
			set;
		}

		[AccessColumnSource( "EnterPaymentNotes" )]
		public virtual string EnterPaymentNotes {
			get;
			set;
		}

		[AccessColumnSource( "EmpStatusType" )]
		public virtual EmploymentStatusType EmploymentType {
			get;
			set;
		}

		[AccessColumnSource( "WelfareToWork" )]
		public virtual bool WelfareToWork {
			get;
			set;
		}

		[AccessColumnSource( "ApprenticeshipStartDate" )]
		public virtual DateTime? ApprenticeshipStartDate {
			get;
			set;
		}

		[AccessColumnSource( "ApprenticeshipEndDate" )]
		public virtual DateTime? ApprenticeshipEndDate {
			get;
			set;
		}

		[AccessColumnSource( "DateJoinedChildcareVoucher" )]
		public virtual DateTime? DateJoinedChildcareVoucher {
			get;
			set;
		}

		[AccessColumnSource( "ChildcareVoucherBandRef" )]
		public virtual int? ChildcareVoucherBandRef {
			get;
			set;
		}

		/// <summary>
		/// The 35-character limit is repeated in Validate.
		/// </summary>
		[StringLength( 35, MinimumLength = -1, ErrorMessage = "" )]
		[AccessColumnSource( "PayrollID" )]
		public virtual string PayrollID {
			get;
			set;
		}

		[AccessColumnSource( "P45StarterDeclaration" )]
		public virtual short? P45StarterDeclaration {
			get;
			set;
		}

		[AccessColumnSource( "StarterForFPS" )]
		public virtual bool StarterForFPS {
			get;
			set;
		}

		[AccessColumnSource( "QualifyingSchemeOptOutFlag" )]
		public virtual bool QualifyingSchemeOptOutFlag {
			get;
			set;
		}

		[AccessColumnSource( "OptOutDate" )]
		public virtual DateTime? OptOutDate {
			get;
			set;
		}

		/// <summary>
		/// NonUKWorker, EnrolmentExclusionReason and Surname are the scalar properties marked with
		/// an Audit attribute set to AuditableField.
		/// </summary>
		[Audit( AuditAreas.Employee, AuditableField = true )]
		[AccessColumnSource( "NonUKWorker" )]
		public virtual bool NonUKWorker {
			get;
			set;
		}

		/// <summary>
		/// Null on a new instance and copied as-is by Clone, so a clone shares the same UUID text
		/// while its UID is a fresh identifier.
		/// </summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "UUID" )]
		public virtual string EmployeeUUID {
			get;
			set;
		}

		/// <summary>
		/// The constructor sets NonExcluded, and Validate has no check of its own for this member.
		/// </summary>
		[Range( typeof( ExclusionReason ), "0", "", ErrorMessage = "" )]
		[Audit( AuditAreas.Employee, AuditableField = true )]
		[AccessColumnSource( "EnrolmentExclusionReason" )]
		public virtual ExclusionReason EnrolmentExclusionReason {
			get;
			set;
		}

		[AccessColumnSource( "Apprentice" )]
		public virtual bool Apprentice {
			get;
			set;
		}

		[AccessColumnSource( "NetOfForeignTax" )]
		public virtual bool NetOfForeignTax {
			get;
			set;
		}

		[AccessColumnSource( "StudentLoanPlanType" )]
		public virtual int? StudentLoanPlanType {
			get;
			set;
		}

		[AccessColumnSource( "FirstCivilianEmployment" )]
		public virtual DateTime? FirstDayOfCivilianEmployment {
			get;
			set;
		}

		/// <summary>
		/// In Validate, the minimum length of 1 comes down to the null-or-empty test, so
		/// whitespace-only text passes.
		/// </summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[Audit( AuditAreas.Employee, AuditableField = true )]
		[AccessColumnSource( "Surname" )]
		public virtual string Surname {
			get;
			set;
		}

		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Forename" )]
		public virtual string Forename {
			get;
			set;
		}

		[AccessColumnSource( "Title" )]
		public virtual string Title {
			get;
			set;
		}

		[AccessColumnSource( "Initials" )]
		public virtual string Initials {
			get;
			set;
		}

		[AccessColumnSource( "Gender" )]
		public virtual Gender Gender {
			get;
			set;
		}

		[AccessColumnSource( "MaritalStatus" )]
		public virtual MaritalStatus MaritalStatus {
			get;
			set;
		}

		/// <summary>
		/// Marked Required but left null by the constructor, and Validate's own checks do not test
		/// it.
		/// </summary>
		[Required]
		[AccessColumnSource( "DateOfBirth" )]
		public virtual DateTime? DateOfBirth {
			get;
			set;
		}

		/// <summary>
		/// Follows the same null-or-empty rule as Surname and Forename in Validate.
		/// </summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "NINumber" )]
		public virtual string NINumber {
			get;
			set;
		}

		[AccessColumnSource( "WorksNumber" )]
		public virtual string WorksNumber {
			get;
			set;
		}

		[AccessColumnSource( "Contact" )]
		public virtual string EmergencyContact {
			get;
			set;
		}

		[AccessColumnSource( "Relationship" )]
		public virtual string Relationship {
			get;
			set;
		}

		[AccessColumnSource( "ContactTel" )]
		public virtual string ContactTelephone {
			get;
			set;
		}

		/// <summary>
		/// An identifier reference that is null until set. Clone passes it through NestedClone, and
		/// GetHashCode folds it in alongside CostCentre.
		/// </summary>
		[AccessColumnSource( "DepartmentReference" )]
		public virtual IIdentifier Department {
			get;
			set;
		}

		[AccessColumnSource( "CostCentreReference" )]
		public virtual IIdentifier CostCentre {
			get;
			set;
		}

		[AccessColumnSource( "WorkStartDate" )]
		public virtual DateTime? WorkStartDate {
			get;
			set;
		}

		[AccessColumnSource( "WorkEndDate" )]
		public virtual DateTime? WorkEndDate {
			get;
			set;
		}

		[AccessColumnSource( "WorkReturnedDate" )]
		public virtual DateTime? WorkReturnedDate {
			get;
			set;
		}

		[AccessColumnSource( "QDPatternStartDate" )]
		public virtual DateTime? QualifyingDayPatternStartDate {
			get;
			set;
		}

		[AccessColumnSource( "DaysHolAccruedToDate" )]
		public virtual DateTime? DaysHolidayAccruedToDate {
			get;
			set;
		}

		[AccessColumnSource( "NoOfDaysHolAccrued" )]
		public virtual double? NumberOfDaysHolidayAccrued {
			get;
			set;
		}

		[AccessColumnSource( "DirectorStatus" )]
		public virtual DirectorStatus DirectorStatus {
			get;
			set;
		}

		[AccessColumnSource( "Analysis1" )]
		public virtual string Analysis1 {
			get;
			set;
		}

		[AccessColumnSource( "Analysis2" )]
		public virtual string Analysis2 {
			get;
			set;
		}

		[AccessColumnSource( "Analysis3" )]
		public virtual string Analysis3 {
			get;
			set;
		}

		[AccessColumnSource( "Analysis4" )]
		public virtual string Analysis4 {
			get;
			set;
		}

		[AccessColumnSource( "Analysis5" )]
		public virtual string Analysis5 {
			get;
			set;
		}

		[AccessColumnSource( "DateDirshipBegan" )]
		public virtual DateTime? DateDirectorshipBegan {
			get;
			set;
		}

		[AccessColumnSource( "PayStatus" )]
		public virtual PayStatus PayStatus {
			get;
			set;
		}

		[AccessColumnSource( "UseAttachTables" )]
		public virtual bool UseAttachmentTables {
			get;
			set;
		}

		[AccessColumnSource( "PatternStartDate" )]
		public virtual DateTime? PatternStartDate {
			get;
			set;
		}

		[AccessColumnSource( "Deceased" )]
		public virtual bool Deceased {
			get;
			set;
		}

		/// <summary>
		/// Its StringLength attribute asks for at least one character, but Validate's own check
		/// fires only for "", so null passes that check.
		/// </summary>
		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "Country" )]
		public virtual string Country {
			get;
			set;
		}

		[AccessColumnSource( "MobileTelephone" )]
		public virtual string MobileTelephone {
			get;
			set;
		}

		[AccessColumnSource( "Disabled" )]
		public virtual bool Disabled {
			get;
			set;
		}

		[AccessColumnSource( "Nationality" )]
		public virtual string Nationality {
			get;
			set;
		}

		[AccessColumnSource( "EthnicOrigin" )]
		public virtual string EthnicOrigin {
			get;
			set;
		}

		[AccessColumnSource( "PreviousSurname" )]
		public virtual string PreviousSurname {
			get;
			set;
		}

		[AccessColumnSource( "PassportNumber" )]
		public virtual string PassportNumber {
			get;
			set;
		}

		[AccessColumnSource( "SagePaymentsPayeeID" )]
		public virtual string SagePaymentsPayeeID {
			get;
			set;
		}

		[StringLength( -1, MinimumLength = 1, ErrorMessage = "" )]
		[AccessColumnSource( "CountryCode" )]
		public virtual string CountryCode {
			get;
			set;
		}

		/// <summary>
		/// The constructor sets PassportUkOrIrish, so a new instance already reports a document
		/// type.
		/// </summary>
		[AccessColumnSource( "RightToWorkDocumentType" )]
		public virtual RightToWorkDocumentType RightToWorkDocumentType {
			get;
			set;
		}

		[AccessColumnSource( "RightToWorkExpiryDate" )]
		public virtual DateTime? RightToWorkExpiryDate {
			get;
			set;
		}

		[AccessColumnSource( "ContactPermissionConfirmed" )]
		public virtual bool ContactPermissionConfirmed {
			get;
			set;
		}

		[AccessColumnSource( "RightToWorkConfirmStatus" )]
		public virtual int? RightToWorkConfirmStatus {
			get;
			set;
		}

		/// <summary>
		/// A new mapped property has to be added by hand to Clone's initializer and to GetHashCode.
		/// Otherwise clones keep the constructor default for it and the hash ignores it.
		/// </summary>
		[AccessColumnSource( "WorkplacePostCode" )]
		public virtual string WorkplacePostCode {
			get;
			set;
		}

		/// <summary>
		/// Builds the copy in two stages. The object initializer runs after the constructor, so
		/// every listed value overwrites the constructor's default. UID and Parent are not listed,
		/// so the clone keeps the fresh identifiers from its field initializers. Each sub-entity
		/// and identifier reference is then handed to Entity.NestedClone, with the clone's own
		/// value as the first argument and this instance's value as the second.
		/// </summary>
		public virtual object Clone() {
			var clone = new EmployeeEntity() {

				PaymentMethod = this.PaymentMethod,
				PaymentPeriod = this.PaymentPeriod,
				ManualNIC = this.ManualNIC,
				ManualSSP = this.ManualSSP,
				LastProcessedDate = this.LastProcessedDate,
				LastPostingNLDate = this.LastPostingNLDate,
				FinalPayDateFlag = this.FinalPayDateFlag,
				TaxCode = this.TaxCode,
				Wk1Basis = this.Wk1Basis,
				NICategory = this.NICategory,
				NIContractedOut = this.NIContractedOut,
				LastCalculatedDate = this.LastCalculatedDate,
				StudentLoanFromDate = this.StudentLoanFromDate,
				StudentLoanToDate = this.StudentLoanToDate,
				StudentLoanPriority = this.StudentLoanPriority,
				StudentLoanProtectedEarnings = this.StudentLoanProtectedEarnings,
				PostgraduateLoanFromDate = this.PostgraduateLoanFromDate,
				PostgraduateLoanToDate = this.PostgraduateLoanToDate,
				PostgraduateLoanPriority = this.PostgraduateLoanPriority,
				PostgraduateLoanProtectedEarnings = this.PostgraduateLoanProtectedEarnings,
				AccessLevel = this.AccessLevel,
				HolidayFundToAccrue = this.HolidayFundToAccrue,
				EmployeeEntitlement = this.EmployeeEntitlement,
				EmployeeEntitlementToDate = this.EmployeeEntitlementToDate,
				PayslipComment = this.PayslipComment,
				PensionableSalary = this.PensionableSalary,
				PensionableSalaryEffectiveDate = this.PensionableSalaryEffectiveDate,
				LastNICatForm = this.LastNICatForm,
				LastWeekAveCalc = this.LastWeekAveCalc,
				PensionManuallyCalculated = this.PensionManuallyCalculated,
				StartingWorkForm = this.StartingWorkForm,
				P46Statements = this.P46Statements,
				ViewInP45StarterMailbox = this.ViewInP45StarterMailbox,
				ViewInP45LeaverMailbox = this.ViewInP45LeaverMailbox,
				ViewInP46Mailbox = this.ViewInP46Mailbox,
				P46StatementD = this.P46StatementD,
				IncludeOutstandingSxP = this.IncludeOutstandingSxP,
				IncludeOutstandingLoans = this.IncludeOutstandingLoans,
				IncludeOutstandingHolidayFund = this.IncludeOutstandingHolidayFund,
				DateJoinedScheme = this.DateJoinedScheme,
				HolYearStartDate = this.HolYearStartDate,
				MinimumWageChk = this.MinimumWageChk,
				JobTitle = this.JobTitle,
				EnterPaymentNotes = this.EnterPaymentNotes,
				EmploymentType = this.EmploymentType,
				WelfareToWork = this.WelfareToWork,
				ApprenticeshipStartDate = this.ApprenticeshipStartDate,
				ApprenticeshipEndDate = this.ApprenticeshipEndDate,
				DateJoinedChildcareVoucher = this.DateJoinedChildcareVoucher,
				ChildcareVoucherBandRef = this.ChildcareVoucherBandRef,
				PayrollID = this.PayrollID,
				P45StarterDeclaration = this.P45StarterDeclaration,
				StarterForFPS = this.StarterForFPS,
				QualifyingSchemeOptOutFlag = this.QualifyingSchemeOptOutFlag,
				OptOutDate = this.OptOutDate,
				NonUKWorker = this.NonUKWorker,
				EmployeeUUID = this.EmployeeUUID,
				EnrolmentExclusionReason = this.EnrolmentExclusionReason,
				Apprentice = this.Apprentice,
				NetOfForeignTax = this.NetOfForeignTax,
				StudentLoanPlanType = this.StudentLoanPlanType,
				FirstDayOfCivilianEmployment = this.FirstDayOfCivilianEmployment,
				Surname = this.Surname,
				Forename = this.Forename,
				Title = this.Title,
				Initials = this.Initials,
				Gender = this.Gender,
				MaritalStatus = this.MaritalStatus,
				DateOfBirth = this.DateOfBirth,
				NINumber = this.NINumber,
				WorksNumber = this.WorksNumber,
				EmergencyContact = this.EmergencyContact,
				Relationship = this.Relationship,
				ContactTelephone = this.ContactTelephone,
				WorkStartDate = this.WorkStartDate,
				WorkEndDate = this.WorkEndDate,
				WorkReturnedDate = this.WorkReturnedDate,
				QualifyingDayPatternStartDate = this.QualifyingDayPatternStartDate,
				DaysHolidayAccruedToDate = this.DaysHolidayAccruedToDate,
				NumberOfDaysHolidayAccrued = this.NumberOfDaysHolidayAccrued,
				DirectorStatus = this.DirectorStatus,
				Analysis1 = this.Analysis1,
				Analysis2 = this.Analysis2,
				Analysis3 = this.Analysis3,
				Analysis4 = this.Analysis4,
				Analysis5 = this.Analysis5,
				DateDirectorshipBegan = this.DateDirectorshipBegan,
				PayStatus = this.PayStatus,
				UseAttachmentTables = this.UseAttachmentTables,
				PatternStartDate = this.PatternStartDate,
				Deceased = this.Deceased,
				Country = this.Country,
				MobileTelephone = this.MobileTelephone,
				Disabled = this.Disabled,
				Nationality = this.Nationality,
				EthnicOrigin = this.EthnicOrigin,
				PreviousSurname = this.PreviousSurname,
				PassportNumber = this.PassportNumber,
				SagePaymentsPayeeID = this.SagePaymentsPayeeID,
				CountryCode = this.CountryCode,
				RightToWorkDocumentType = this.RightToWorkDocumentType,
				RightToWorkExpiryDate = this.RightToWorkExpiryDate,
				ContactPermissionConfirmed = this.ContactPermissionConfirmed,
				RightToWorkConfirmStatus = this.RightToWorkConfirmStatus,
				WorkplacePostCode = this.WorkplacePostCode,
			};

			// The clone's HolidayScheme, Department and CostCentre are still null at this point,
			// because the constructor never sets them, so NestedClone gets a null first argument
			// for these three.
			clone.HolidayScheme = (IIdentifier) Entity.NestedClone( clone.HolidayScheme, this.HolidayScheme, true );
			clone.Department = (IIdentifier) Entity.NestedClone( clone.Department, this.Department, true );
			clone.CostCentre = (IIdentifier) Entity.NestedClone( clone.CostCentre, this.CostCentre, true );
			// For the sub-entities, the first argument is the instance the clone's constructor
			// just built. The cast back to the property type throws InvalidCastException if
			// NestedClone returns a different type.
			clone.HolidayEntitlement = (HolidayEntitlementEntity) Entity.NestedClone( clone.HolidayEntitlement, this.HolidayEntitlement, true );
			clone.PreviousSSP = (PreviousSSPInformationEntity) Entity.NestedClone( clone.PreviousSSP, this.PreviousSSP, true );
			clone.SalaryDetails = (SalaryEntity) Entity.NestedClone( clone.SalaryDetails, this.SalaryDetails, true );
			clone.PreviousEmployment = (PreviousEmploymentEntity) Entity.NestedClone( clone.PreviousEmployment, this.PreviousEmployment, true );
			clone.EPayslip = (ElectronicPayslipEntity) Entity.NestedClone( clone.EPayslip, this.EPayslip, true );
			clone.Terms = (TermsOfEmploymentEntity) Entity.NestedClone( clone.Terms, this.Terms, true );
			clone.Address = (AddressEntity) Entity.NestedClone( clone.Address, this.Address, true );
			clone.Contact = (ContactDetailsEntity) Entity.NestedClone( clone.Contact, this.Contact, true );
			clone.EmployeePicture = (EmployeePictureEntity) Entity.NestedClone( clone.EmployeePicture, this.EmployeePicture, true );
			clone.EmergencyContactAddress = (AddressEntity) Entity.NestedClone( clone.EmergencyContactAddress, this.EmergencyContactAddress, true );
			clone.EmergencyContactDetails = (ContactDetailsEntity) Entity.NestedClone( clone.EmergencyContactDetails, this.EmergencyContactDetails, true );

			// The return type is object, so callers cast the result back to EmployeeEntity.
			return clone;
		}

		/// <summary>
		/// Starts from 37 and lets Entity.Hash fold each value into hash through the ref parameter.
		/// It includes the three identifier references but not UID, Parent or the eleven
		/// sub-entities, so two employees that differ only in those get the same hash. Every input
		/// is settable and the hash changes when any of them changes, so an instance must not be
		/// changed while it is stored as a key in a hash-based collection.
		/// </summary>
		public override int GetHashCode() {
			int hash = 37;

			Entity.Hash( ref hash, this.PaymentMethod );
			Entity.Hash( ref hash, this.PaymentPeriod );
			Entity.Hash( ref hash, this.ManualNIC );
			Entity.Hash( ref hash, this.ManualSSP );
			Entity.Hash( ref hash, this.HolidayScheme );
			Entity.Hash( ref hash, this.LastProcessedDate );
			Entity.Hash( ref hash, this.LastPostingNLDate );
			Entity.Hash( ref hash, this.FinalPayDateFlag );
			Entity.Hash( ref hash, this.TaxCode );
			Entity.Hash( ref hash, this.Wk1Basis );
			Entity.Hash( ref hash, this.NICategory );
			Entity.Hash( ref hash, this.NIContractedOut );
			Entity.Hash( ref hash, this.LastCalculatedDate );
			Entity.Hash( ref hash, this.StudentLoanFromDate );
			Entity.Hash( ref hash, this.StudentLoanToDate );
			Entity.Hash( ref hash, this.StudentLoanPriority );
			Entity.Hash( ref hash, this.StudentLoanProtectedEarnings );
			Entity.Hash( ref hash, this.PostgraduateLoanFromDate );
			Entity.Hash( ref hash, this.PostgraduateLoanToDate );
			Entity.Hash( ref hash, this.PostgraduateLoanPriority );
			Entity.Hash( ref hash, this.PostgraduateLoanProtectedEarnings );
			Entity.Hash( ref hash, this.AccessLevel );
			Entity.Hash( ref hash, this.HolidayFundToAccrue );
			Entity.Hash( ref hash, this.EmployeeEntitlement );
			Entity.Hash( ref hash, this.EmployeeEntitlementToDate );
			Entity.Hash( ref hash, this.PayslipComment );
			Entity.Hash( ref hash, this.PensionableSalary );
			Entity.Hash( ref hash, this.PensionableSalaryEffectiveDate );
			Entity.Hash( ref hash, this.LastNICatForm );
			Entity.Hash( ref hash, this.LastWeekAveCalc );
			Entity.Hash( ref hash, this.PensionManuallyCalculated );
			Entity.Hash( ref hash, this.StartingWorkForm );
			Entity.Hash( ref hash, this.P46Statements );
			Entity.Hash( ref hash, this.ViewInP45StarterMailbox );
			Entity.Hash( ref hash, this.ViewInP45LeaverMailbox );
			Entity.Hash( ref hash, this.ViewInP46Mailbox );
			Entity.Hash( ref hash, this.P46StatementD );
			Entity.Hash( ref hash, this.IncludeOutstandingSxP );
			Entity.Hash( ref hash, this.IncludeOutstandingLoans );
			Entity.Hash( ref hash, this.IncludeOutstandingHolidayFund );
			Entity.Hash( ref hash, this.DateJoinedScheme );
			Entity.Hash( ref hash, this.HolYearStartDate );
			Entity.Hash( ref hash, this.MinimumWageChk );
			Entity.Hash( ref hash, this.JobTitle );
			Entity.Hash( ref hash, this.EnterPaymentNotes );
			Entity.Hash( ref hash, this.EmploymentType );
			Entity.Hash( ref hash, this.WelfareToWork );
			Entity.Hash( ref hash, this.ApprenticeshipStartDate );
			Entity.Hash( ref hash, this.ApprenticeshipEndDate );
			Entity.Hash( ref hash, this.DateJoinedChildcareVoucher );
			Entity.Hash( ref hash, this.ChildcareVoucherBandRef );
			Entity.Hash( ref hash, this.PayrollID );
			Entity.Hash( ref hash, this.P45StarterDeclaration );
			Entity.Hash( ref hash, this.StarterForFPS );
			Entity.Hash( ref hash, this.QualifyingSchemeOptOutFlag );
			Entity.Hash( ref hash, this.OptOutDate );
			Entity.Hash( ref hash, this.NonUKWorker );
			Entity.Hash( ref hash, this.EmployeeUUID );
			Entity.Hash( ref hash, this.EnrolmentExclusionReason );
			Entity.Hash( ref hash, this.Apprentice );
			Entity.Hash( ref hash, this.NetOfForeignTax );
			Entity.Hash( ref hash, this.StudentLoanPlanType );
			Entity.Hash( ref hash, this.FirstDayOfCivilianEmployment );
			Entity.Hash( ref hash, this.Surname );
			Entity.Hash( ref hash, this.Forename );
			Entity.Hash( ref hash, this.Title );
			Entity.Hash( ref hash, this.Initials );
			Entity.Hash( ref hash, this.Gender );
			Entity.Hash( ref hash, this.MaritalStatus );
			Entity.Hash( ref hash, this.DateOfBirth );
			Entity.Hash( ref hash, this.NINumber );
			Entity.Hash( ref hash, this.WorksNumber );
			Entity.Hash( ref hash, this.EmergencyContact );
			Entity.Hash( ref hash, this.Relationship );
			Entity.Hash( ref hash, this.ContactTelephone );
			Entity.Hash( ref hash, this.Department );
			Entity.Hash( ref hash, this.CostCentre );
			Entity.Hash( ref hash, this.WorkStartDate );
			Entity.Hash( ref hash, this.WorkEndDate );
			Entity.Hash( ref hash, this.WorkReturnedDate );
			Entity.Hash( ref hash, this.QualifyingDayPatternStartDate );
			Entity.Hash( ref hash, this.DaysHolidayAccruedToDate );
			Entity.Hash( ref hash, this.NumberOfDaysHolidayAccrued );
			Entity.Hash( ref hash, this.DirectorStatus );
			Entity.Hash( ref hash, this.Analysis1 );
			Entity.Hash( ref hash, this.Analysis2 );
			Entity.Hash( ref hash, this.Analysis3 );
			Entity.Hash( ref hash, this.Analysis4 );
			Entity.Hash( ref hash, this.Analysis5 );
			Entity.Hash( ref hash, this.DateDirectorshipBegan );
			Entity.Hash( ref hash, this.PayStatus );
			Entity.Hash( ref hash, this.UseAttachmentTables );
			Entity.Hash( ref hash, this.PatternStartDate );
			Entity.Hash( ref hash, this.Deceased );
			Entity.Hash( ref hash, this.Country );
			Entity.Hash( ref hash, this.MobileTelephone );
			Entity.Hash( ref hash, this.Disabled );
			Entity.Hash( ref hash, this.Nationality );
			Entity.Hash( ref hash, this.EthnicOrigin );
			Entity.Hash( ref hash, this.PreviousSurname );
			Entity.Hash( ref hash, this.PassportNumber );
			Entity.Hash( ref hash, this.SagePaymentsPayeeID );
			Entity.Hash( ref hash, this.CountryCode );
			Entity.Hash( ref hash, this.RightToWorkDocumentType );
			Entity.Hash( ref hash, this.RightToWorkExpiryDate );
			Entity.Hash( ref hash, this.ContactPermissionConfirmed );
			Entity.Hash( ref hash, this.RightToWorkConfirmStatus );
			Entity.Hash( ref hash, this.WorkplacePostCode );

			return hash;
		}
	}
}
