/*
 * Declares the shared enumerations and small interfaces that payroll code uses for employee
 * details, pay frequency, right-to-work checks, pension auto-enrolment, licensing, users and
 * online service states. Most enums name a default member with DefaultValueAttribute, and many
 * give display text with DescriptionAttribute. Both attributes are only metadata that has to be
 * read through reflection, while default(T) and uninitialised fields are always the zero value.
 * Two enums are bit flags meant to be combined with bitwise OR. Values matter wherever an enum is
 * cast to or from an integer, so explicit numbers must stay as they are, and implicitly numbered
 * members must not be reordered or have members inserted before them.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// The DefaultValue and the zero value agree here: Male is 0, so default(Gender) also gives
    /// Male.
    /// </summary>
    [DefaultValue(Gender.Male)]
    public enum Gender
    {
        [Description("Male")]
        Male = 0,
        [Description("Female")]
        Female = 1,
        [Description("Not Recorded")]
        NotRecorded = 2
    }

    /// <summary>
    /// No member carries a Description, so ToString() gives the bare member name, for example A or
    /// None.
    /// </summary>
    [DefaultValue(Statements.None)]
    public enum Statements
    {
        None = 0,
        A = 1,
        B = 2,
        C = 3
    }

    /// <summary>
    /// Members take the implicit values 0 to 4 in declaration order, so ExistingEmployee is 0 and
    /// matches its DefaultValue; inserting a member anywhere but the end renumbers those after it,
    /// so P45 would stop being 1.
    /// </summary>
    [DefaultValue(StartingWorkForm.ExistingEmployee)]
    public enum StartingWorkForm
    {
        ExistingEmployee,
        P45,
        NoP45,
        ExPat,
        Pen
    }

    /// <summary>
    /// Blank is 0 and also the default, so default(T) and the attribute both give Blank.
    /// </summary>
    [DefaultValue(EmploymentStatusType.Blank)]
    public enum EmploymentStatusType
    {
        [Description("")]
        Blank = 0,
        [Description("Full Time")]
        FullTime = 1,
        [Description("Part Time")]
        PartTime = 2,
        [Description("Temporary")]
        Temporary = 3,
        [Description("Contractor")]
        Contractor = 4,
        [Description("Expatriate")]
        Expatriate = 5,
        [Description("Pension")]
        Pension = 6
    }

    /// <summary>
    /// DefaultValue names Month (3), but default(SalaryEvery) is Week (0); code that needs Month
    /// when nothing was set must read the attribute rather than rely on the zero value.
    /// </summary>
    [DefaultValue(SalaryEvery.Month)]
    public enum SalaryEvery
    {
        [Description("Week")]
        Week = 0,
        /// <summary>
        /// The member name and the display text differ here: TwoWeeks displays as Fortnight, so a
        /// lookup by name and a lookup by Description text need different strings.
        /// </summary>
        [Description("Fortnight")]
        TwoWeeks = 1,
        [Description("Four Weeks")]
        FourWeeks = 2,
        [Description("Month")]
        Month = 3,
        [Description("Year")]
        Year = 4,
        [Description("Hour")]
        Hour = 5,
        [Description("Day")]
        Day = 6
    }

    /// <summary>
    /// No DefaultValue is declared, so an unset value is WhiteEuropean, the zero member.
    /// </summary>
    public enum EthnicOrigin
    {
        [Description("White European")]
        WhiteEuropean = 0,
        [Description("Afro Caribbean")]
        AfroCaribbean = 1,
        [Description("Asian")]
        Asian = 2,
        [Description("Other")]
        Other = 3
    }

    /// <summary>
    /// DefaultValue names Other (5) while the zero value is Single, so an uninitialised field reads
    /// Single, not Other.
    /// </summary>
    [DefaultValue(MaritalStatus.Other)]
    public enum MaritalStatus
    {
        [Description("Single")]
        Single = 0,
        [Description("Married")]
        Married = 1,
        [Description("Divorced")]
        Divorced = 2,
        [Description("Widowed")]
        Widowed = 3,
        [Description("Civil Partnership")]
        CivilPartnership = 4,
        [Description("Other")]
        Other = 5,
        [Description("Separated")]
        Separated = 6,
        [Description("Dissolved Civil Partnership")]
        Dcp = 7
    }

    /// <summary>
    /// None is -1, not 0, so default(RightToWorkDocumentType) is UkPassport (0), and an unset field
    /// reads UkPassport unless None is assigned explicitly.
    /// </summary>
    [DefaultValue(RightToWorkDocumentType.None)]
    public enum RightToWorkDocumentType
    {
        [Description("None")]
        None = -1,

        [Description("UK Passport")]
        UkPassport = 0,

        [Description("EU Passport")]
        EuPassport = 1,

        [Description("EU National ID Card")]
        EuNationalIdCard = 2,

        [Description("Biometric Residence Permit")]
        BiometricResidencePermit = 3,

        [Description("Non EEA Passport With Endorsement")]
        NonEeaPassportWithEndorsement = 4,

        [Description("EEA Residence Permit")]
        EeaResidencePermit = 5,

        [Description("Other HO Issued Document")]
        OtherHoIssuedDocument = 6,

        [Description("Birth Adoption Certification Plus NINO")]
        BirthAdoptionCertificationPlusNino = 7,

        [Description("Certificate Of Registration")]
        CertificateOfRegistration = 8,

        [Description("HO Positive Verification Notice")]
        HoPositiveVerificationNotice = 9,

        [Description("PVN Plus ARC")]
        PvnPlusArc = 10,
        
        [Description("PVN Plus CoA")]
        PvnPlusCoA = 11,

        [Description("EUOther")]
        EuOther = 12
    }

    /// <summary>
    /// This follows the same pattern as the document types: NotSet is -1 and the default, but the
    /// zero value is NotConducted.
    /// </summary>
    [DefaultValue(RightToWorkDeclaration.NotSet)]
    public enum RightToWorkDeclaration
    {
        [Description("Not Set")]
        NotSet = -1,
        [Description("Not Conducted")]
        NotConducted = 0,
        [Description("Conducted")]
        Conducted = 1,
        [Description("Recorded Elsewhere")]
        RecordedElsewhere = 2
    }

    /// <summary>
    /// No is 0 and Yes is 1; RecordingElsewhere and Declared extend the answers past a plain yes or
    /// no.
    /// </summary>
    [DefaultValue(RightToWorkConfirmStatus.No)]
    public enum RightToWorkConfirmStatus
    {
        [Description("No")]
        No = 0,
        [Description("Yes")]
        Yes = 1,
        [Description("I\'m recording this elsewhere")]
        RecordingElsewhere = 2,
        [Description("Declared")]
        Declared = 3
    }

    /// <summary>
    /// Bacs is both the zero value and the default.
    /// </summary>
    [DefaultValue(EmployeePaymentMethod.Bacs)]
    public enum EmployeePaymentMethod
    {
        [Description("BACS")]
        Bacs = 0,
        [Description("Cash")]
        Cash = 1,
        [Description("Cheque")]
        Cheque = 2,
        [Description("Credit Transfer")]
        CreditTransfer = 3,
        [Description("Direct BACS")]
        DirectBacs = 4,
        [Description("Salary Payments")]
        SalaryPayments = 5,
        [Description("By Hand")]
        ByHand = 6,
        [Description("Not Applicable")]
        NotApplicable = 7
    }

    /// <summary>
    /// The numbering differs from SalaryEvery: casting SalaryEvery.Week (0) gives FourWeekly and
    /// SalaryEvery.FourWeeks (2) gives Weekly. TwoWeeks, Month and Year (1, 3, 4) land on
    /// Fortnightly, Monthly and Annually, so a plain cast between the two enums is correct only for
    /// those three.
    /// </summary>
    [DefaultValue(EmployeePaymentPeriod.Monthly)]
    public enum EmployeePaymentPeriod
    {
        [Description("Four Weekly")]
        FourWeekly = 0,
        [Description("Fortnightly")]
        Fortnightly = 1,
        [Description("Weekly")]
        Weekly = 2,
        [Description("Monthly")]
        Monthly = 3,
        [Description("Annually")]
        Annually = 4,
        [Description("Unknown")]
        Unknown = 5,
        [Description("Quarterly")]
        Quaterly = 6,
        [Description("NTC")]
        Ntc = 7
    }

    [DefaultValue(EmployeeSspTerms.Blank)]
    public enum EmployeeSspTerms
    {
        [Description("")]
        Blank = 0,
        [Description("Company Sick Pay")]
        CompanySickPay = 1,
        [Description("Occupational Sick Pay")]
        OccupationalSickPay = 2
    }

    [DefaultValue(BankAccountType.BankAccount)]
    public enum BankAccountType
    {
        [Description("Bank Account")]
        BankAccount = 0,
        [Description("Building Society Account")]
        BuildingSocietyAccount = 1
    }

    [DefaultValue(EmployeeRelationship.Blank)]
    public enum EmployeeRelationship
    {
        [Description("")]
        Blank = 0,
        [Description("Spouse")]
        Spouse = 1,
        [Description("Parent")]
        Parent = 2,
        [Description("Sibling")]
        Sibling = 3,
        [Description("Child")]
        Child = 4,
        [Description("Friend")]
        Friend = 5
    }

    [DefaultValue(EmployeeEmploymentPeriod.Blank)]
    public enum EmployeeEmploymentPeriod
    {
        [Description("")]
        Blank = 0,
        [Description("Permanent")]
        Permanent = 1,
        [Description("Fixed term")]
        FixedTerm = 2,
        [Description("Temporary")]
        Temporary = 3
    }

    [DefaultValue(EmployeeEmpPeriodTimeScale.Blank)]
    public enum EmployeeEmpPeriodTimeScale
    {
        /// <summary>
        /// This Description is null rather than text, so code reading it must allow for a null
        /// description.
        /// </summary>
        [Description(null)]
        Blank = 0,
        [Description("Days")]
        Days = 1,
        [Description("Weeks")]
        Weeks = 2,
        [Description("Months")]
        Months = 3,
        [Description("Years")]
        Years = 4
    }
    
    /// <summary>
    /// Values 0 to 3 line up with SalaryEvery's Week, TwoWeeks, FourWeeks and Month, so a cast from
    /// those four keeps its meaning; SalaryEvery's Year, Hour and Day have no counterpart here.
    /// </summary>
    [DefaultValue(EmployeeContractedHoursEvery.Month)]
    public enum EmployeeContractedHoursEvery
    {
        [Description("Week")]
        Week = 0,
        [Description("Fortnight")]
        Fortnight = 1,
        [Description("Four Weeks")]
        FourWeeks = 2,
        [Description("Month")]
        Month = 3
    }

    [DefaultValue(GarradexEmploymentType.None)]
    public enum GarradexEmploymentType
    {
        [Description("None")]
        None = 0,
        [Description("Full Time")]
        FullTime = 1,
        [Description("Part Time")]
        PartTime = 2
    }

    /// <summary>
    /// This is a [Flags] set in which each member is its own bit, so reasons combine:
    /// LessThanSixteen | Leaver is 2 + 16 = 18, and ToString() gives LessThanSixteen, Leaver.
    /// </summary>
    [Flags]
    [DefaultValue(EmployeeDisableReason.NotDisabled)]
    public enum EmployeeDisableReason
    {
        /// <summary>
        /// NotDisabled is bit 1 rather than 0, so the zero value has no name and
        /// HasFlag(NotDisabled) tests that bit alone; a value can hold NotDisabled together with a
        /// reason, for example 1 | 4 = 5.
        /// </summary>
        [Description("Not disabled")]
        NotDisabled = 1,
        [Description("Employee is less than 16 years old")]
        LessThanSixteen = 2,
        [Description("Employee is a Non UK Worker")]
        NonUkWorker = 4,
        [Description("Employee has already been updated for the pay reference period")]
        PreviouslyUpdated = 8,
        [Description("Employee is a Leaver")] 
        Leaver = 16,
        [Description("Employee is on Trade Dispute")]
        OnTradeDispute = 32,
        [Description("Employee is over 75 years old")]
        OverSeventyFive = 64
    }

    /// <summary>
    /// Values do not follow letter order: H is 3 while D is 24 and E is 23, so sorting or comparing
    /// by numeric value does not give alphabetical order, and a cast from an integer must use these
    /// exact values.
    /// </summary>
    [DefaultValue(NiCategory.A)]
    public enum NiCategory
    {
        [Description("A")]
        A = 0,
        [Description("B")]
        B = 1,
        [Description("C")]
        C = 2,
        [Description("D")]
        D = 24,
        [Description("E")]
        E = 23,
        [Description("F")]
        F = 9,
        [Description("H")]
        H = 3,
        [Description("I")]
        I = 10,
        [Description("J")]
        J = 4,
        [Description("K")]
        K = 25,
        [Description("L")]
        L = 11,
        [Description("M")]
        M = 5,
        [Description("N")]
        N = 22,
        [Description("S")]
        S = 12,
        [Description("V")]
        V = 8,
        [Description("X")]
        X = 6,
        [Description("Z")]
        Z = 7,
        // The non-contracted and zero-rated categories a starter can give on the online
        // starter form; they go by their names.
        INonCalc = 13,
        JNonCalc = 14,
        AZeroRated = 15,
        HZeroRated = 16
    }

    /// <summary>
    /// No DefaultValue is declared, and None is -1, so an unset value is Plan1 (0).
    /// </summary>
    public enum StudentLoanPlanType
    {
        [Description("None")]
        None = -1,

        [Description("Plan Type 1")]
        Plan1 = 0,

        [Description("Plan Type 2")]
        Plan2 = 1,

        /// <summary>
        /// The plan number in the name is not the value: Plan4 is 2 and Plan5 is 3, so casting a
        /// plan number such as 4 gives an undefined value, not Plan4.
        /// </summary>
        [Description("Plan Type 4")]
        Plan4 = 2,

        [Description("Plan Type 5")]
        Plan5 = 3
    }

    [DefaultValue(EmployeeAutoEnrolmentType.AutoEnrolled)]
    public enum EmployeeAutoEnrolmentType
    {
        [Description("AutoEnrolled")]
        AutoEnrolled = 0,
        [Description("Opted In")]
        OptIn = 1,
        [Description("Opted Out")]
        OptOut = 2,
        [Description("Cyclically Re-enrolled")]
        CyclicallyReenrolled = 3
    }

    /// <summary>
    /// NotApplicable is 0 and the default, so an unset value reads as NotApplicable.
    /// </summary>
    [DefaultValue(JobHolderStatus.NotApplicable)]
    public enum JobHolderStatus
    {
        [Description("Not applicable")]
        NotApplicable = 0,
        [Description("Entitled")]
        Entitled = 1,
        [Description("Non-Eligible")]
        NonEligible = 2,
        [Description("Eligible")]
        Eligible = 3
    }

    /// <summary>
    /// Values 0 to 3 are explicit, so reordering the declarations does not change any value.
    /// </summary>
    [DefaultValue(DirectorStatus.NonDirector)]
    public enum DirectorStatus
    {
        [Description("Non-Director")]
        NonDirector = 0,
        [Description("Director")]
        Director = 1,
        [Description("Director (Table Method)")]
        DirectorTableMethod = 2,
        [Description("Inactive")]
        Inactive = 3
    }

    /// <summary>
    /// This is a [Flags] set with NoChange as 0, and reasons combine with |: NewStarter |
    /// TurnsTwentyTwo is 4 + 8 = 12. HasFlag(NoChange) is true for every value, so a test for no
    /// change needs == NoChange.
    /// </summary>
    [Flags]
    [DefaultValue(ChangeReason.NoChange)]
    public enum ChangeReason
    {
        [Description("No change")]
        NoChange = 0,
        [Description("Postponement ends this period")]
        PostponementEnding = 1,
        [Description("Worker category has changed this period")]
        WorkerCategoryChanged = 2,
        [Description("Employee is a new starter")]
        NewStarter = 4,
        [Description("Employee turns 22 this period")]
        TurnsTwentyTwo = 8,
        [Description("Eligible jobholder automatically enrolled this period")]
        EligibleJobholderEnrolled = 16,
        [Description("Data has been received from pension provider")]
        DataReceivedFromPensionProvider = 32,
        [Description("Eligible jobholder due to payspike")]
        EligibleJobholderDueToPaySpike = 64,
        [Description("Eligible Jobholder cyclically re-enrolled this period")]
        CyclicallyReenrolled = 128
    }
    
    /// <summary>
    /// These are not flags: values run from 0 to 5 consecutively, so one value holds a single
    /// reason, and OR-ing two, such as 1 | 2, produces MaximumContributionReached (3).
    /// </summary>
    [DefaultValue(ExclusionReason.NoExclusion)]
    public enum ExclusionReason
    {
        [Description("No Exclusion")]
        NoExclusion = 0,
        [Description("Director without employment contract")]
        Director = 1,
        [Description("Non-salaried limited liability partner")]
        LimitedLiabilityPartner = 2,
        [Description("Maximum annual contribution reached")]
        MaximumContributionReached = 3,
        [Description("Received winding-up lump sum")]
        ReceivedWindingUpLumpsum = 4,
        [Description("Working Notice Period")]
        WorkingNoticePeriod = 5
    }

    /// <summary>
    /// Ok is 0 and the default. OnHold (1) and HoldRetainOwnPeriod (4) are distinct values, so a
    /// test for equality with OnHold does not match the latter.
    /// </summary>
    [DefaultValue(PayStatus.Ok)]
    public enum PayStatus
    {
        [Description("OK")]
        Ok = 0,
        [Description("On Hold")]
        OnHold = 1,
        [Description("Trade Dispute")]
        TradeDispute = 2,
        [Description("No Pay")]
        NoPay = 3,
        /// <summary>
        /// The second held status the payroll stores (code 4, "Held (RTI)" in the SDK's PayStatus).
        /// </summary>
        [Description("On Hold (Retain Own Period)")]
        HoldRetainOwnPeriod = 4
    }

    /// <summary>
    /// The implicit values 0 to 8 follow declaration order, and no Description is given, so
    /// ToString() yields the raw names, for example TheRev.
    /// </summary>
    public enum Title
    {
        Mr, Mrs, Miss, Ms, Dr, Sir, Prof, TheRev, TheHon
    }

    /// <summary>
    /// Every licence property has a setter, so any holder of an ILicenceInfo can change the limits,
    /// customer type and product type.
    /// </summary>
    public interface ILicenceInfo
    {
        CustomerType CustomerType { get; set; }

        int MaxNumberOfEmployees { get; set; }

        int MaxNumberOfCompanies { get; set; }

        int MaxNumberOfUsers { get; set; }

        PayrollProductTypes PayrollType { get; set; }

        bool IsSubscriptionLicence { get; set; }

        bool HasAnnualAccess { get; set; }
    }

    public enum PayrollProductTypes
    {
        Payroll,
        Professional,
        AccountantBureau
    }

    public enum CustomerType
    {
        None = 0,
        Accountant = 1,
        DIY = 2,
        // A customer of the HR product; the landing screen starts from it until the licence
        // answers, and reads no licence answer as NotSet.
        HR = 3,
        /// <summary>
        /// NotSet is an alias of None with the same value 0, so a switch cannot list both as cases,
        /// and ToString() on 0 may return either name.
        /// </summary>
        NotSet = None
    }
    
    /// <summary>
    /// This interface has only getters, so the account number, serial number and activation key can
    /// be read but not set through it.
    /// </summary>
    public interface IAccountInfo
    {
        string AccountNumber { get; }

        string SerialNumber { get; }

        string ActivationKey{ get; }
    }

    public interface ICurrentUserInfo
    {
        string Username { get; }

        string Password { get; }
    }

    [DefaultValue(PaymentsAccountTypes.Unknown)]
    public enum PaymentsAccountTypes
    {
        [Description("Unknown")]
        Unknown = 0,
        [Description("Vam")]
        Vam = 1,
        [Description("Nominated")]
        Nominated = 2,
        [Description("Billing")]
        Billing = 3
    }

    [DefaultValue(BankAccountStatus.Unknown)]
    public enum BankAccountStatus
    {
        [Description("Unknown")]
        Unknown = 0,
        [Description("Not validated by SIPS")]
        NotValidated = 1,
        [Description("Validated by SIPS")]
        Validated = 2
    }

    public interface IPayrollUser
    {
        System.Guid Id { get; set; }

        short Reference { get; set; }

        string Name { get; set; }

        string Password { get; set; }

        int? SecurityClearance { get; set; }

        bool SuppressEmployeeMessages { get; set; }

        bool SuppressProcessMessages { get; set; }

        bool SuppressOtherMessages { get; set; }

        bool AccessWeekly { get; set; }

        bool AccessFort { get; set; }

        bool AccessFour { get; set; }

        bool AccessMonthly { get; set; }

        bool AccessLower { get; set; }

        /// <summary>
        /// Unlike the three bool Suppress members, this one is an int? and can be null, so callers
        /// must handle a missing value.
        /// </summary>
        int? SuppressAutoEnrolMessages { get; set; }

        string SecurityQuestion { get; set; }

        string SecurityAnswer { get; set; }

        bool BureauManagerCreated { get; set; }

        bool AccessAnnually { get; set; }

        string Uuid { get; set; }
    }
    /// <summary>
    /// The implicit values run from Saved (0) to PreApproved (10), and only appending at the end
    /// keeps every existing value.
    /// </summary>
    public enum States
    {
        Saved,
        Submitted,
        Accepted,
        Rejected,
        // The other states of starters, leavers and employee updates on the online service.
        Cancelled,
        Complete,
        InProgress,
        Checked,
        Updated,
        Waiting,
        PreApproved
    }
    public enum StatusTypes
    {
        Starter,
        Leaver,
        EmployeeUpdate
    }
    /// <summary>
    /// The underlying type is short, so casts to and from integers go through short; the three
    /// implicit values are 0 to 2.
    /// </summary>
    public enum WatermarkActionType : short
    {
        Import,
        Export,
        AppWriteBack
    }
    /// <summary>
    /// Only the first six members carry a Description, so Court (6) and the members after it have
    /// no Description text.
    /// </summary>
    public enum ServiceType
    {
        [Description("Payslips")]
        Payslips,
        [Description("Documents")]
        Documents,
        [Description("Timesheets")]
        Timesheets,
        [Description("HR")]
        HR,
        [Description("Starters and Leavers")]
        StartersLeavers,
        [Description("Wage Verification")]
        WageVerification,
        // The services an employment brings from the online starter and leaver forms: the
        // attachment orders a starter declares, and the older online services list.
        Court,
        StudentLoanCollection,
        BeisOrder,
        ChildMaintenance,
        OthDeduction,
        EssPension,
        SageHrSelfService,
        PrimaryAssisted,
        PrimarySsp,
        PrimarySmp,
        PrimarySap,
        Expenses,
        Mss,
        Payroll,
        Recruit,
        Project
    }
    /// <summary>
    /// This uses the same short underlying type as WatermarkActionType; Employees is 0 and
    /// BankAccounts is 1.
    /// </summary>
    public enum CompanyWatermarkActionCategory : short
    {
        Employees,
        BankAccounts
    }
}
