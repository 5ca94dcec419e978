/*
 * Represents one employee's core payroll record, keyed by Reference. It holds pay method and
 * period, tax code, Nicat and Nicont settings, statutory pay fields, holiday balances, pension,
 * contract, payslip and starter or leaver values. It is the hub of the employee graph: six single
 * navigations reach one-to-one records such as bank account and personal details, and twenty-one
 * collections hold child rows. Several of those children (disciplinary, job history, loan,
 * payment) point back through their own ReferenceNavigation. The class holds data only; no
 * property derives or checks another, so related values must be kept consistent by whoever writes
 * them.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeDetails
    /// </summary>
    public class SgtblEmployeeDetails
    {
        /// <summary>
        /// Starts each of the twenty-one collections as an empty HashSet, so a new instance can
        /// take child rows with Add and be enumerated without null checks; the six single
        /// navigations are left null. The setters are public, so a caller can still replace a
        /// collection with null later. For element types that do not override Equals, as with the
        /// entities shown here, a HashSet ignores a second Add of the same instance but keeps two
        /// distinct objects that carry the same key values.
        /// </summary>
        public SgtblEmployeeDetails()
        {
            SgtblAbsenceHistory = new HashSet<SgtblAbsenceHistory>();
            SgtblEmployeeAeinformationGiven = new HashSet<SgtblEmployeeAeinformationGiven>();
            SgtblEmployeeAepostponement = new HashSet<SgtblEmployeeAepostponement>();
            SgtblEmployeeAppraisalRecords = new HashSet<SgtblEmployeeAppraisalRecords>();
            SgtblEmployeeAttachment = new HashSet<SgtblEmployeeAttachment>();
            SgtblEmployeeAutoEnrolment = new HashSet<SgtblEmployeeAutoEnrolment>();
            SgtblEmployeeCarDetails = new HashSet<SgtblEmployeeCarDetails>();
            SgtblEmployeeCumulative = new HashSet<SgtblEmployeeCumulative>();
            SgtblEmployeeDeduction = new HashSet<SgtblEmployeeDeduction>();
            SgtblEmployeeDisciplinaryRecs = new HashSet<SgtblEmployeeDisciplinaryRecs>();
            SgtblEmployeeJobHistory = new HashSet<SgtblEmployeeJobHistory>();
            SgtblEmployeeLoan = new HashSet<SgtblEmployeeLoan>();
            SgtblEmployeePayment = new HashSet<SgtblEmployeePayment>();
            SgtblEmployeePensions = new HashSet<SgtblEmployeePensions>();
            SgtblEmployeePersonalCars = new HashSet<SgtblEmployeePersonalCars>();
            SgtblEmployeeQdpattern = new HashSet<SgtblEmployeeQdpattern>();
            SgtblEmployeeStatutory = new HashSet<SgtblEmployeeStatutory>();
            SgtblEmployeeSubmissions = new HashSet<SgtblEmployeeSubmissions>();
            SgtblEmployerAenoticeReceived = new HashSet<SgtblEmployerAenoticeReceived>();
            SgtblTaxCodeHistory = new HashSet<SgtblTaxCodeHistory>();
            SgtblUpdateStatus = new HashSet<SgtblUpdateStatus>();
        }

        /// <summary>
        /// Not nullable, so a newly constructed employee has Reference 0 until one is assigned;
        /// child entities such as SgtblEmployeeJobHistory carry a Reference of the same type.
        /// </summary>
        public int Reference { get; set; }
        /// <summary>
        /// PaymentMethod, PaymentPeriod and, further down, SalaryEvery and ContractedHoursFrequency
        /// are raw strings; this class defines no allowed values and accepts any text, including
        /// null or empty.
        /// </summary>
        public string PaymentMethod { get; set; }
        public string PaymentPeriod { get; set; }
        /// <summary>
        /// Most flags here are bool?, which gives three states: null is not the same as false, so a
        /// reader must choose a default, for example treating a null ManualNicflag as false with ??
        /// false.
        /// </summary>
        public bool? ManualNicflag { get; set; }
        public bool? ManualSspflag { get; set; }
        public short? HolReference { get; set; }
        /// <summary>
        /// The holiday day fields (Bf, Taken, Remain, Booked, Cf, BookedThisPayPeriod) and their
        /// hour counterparts are separate stored values; nothing recomputes one from another, so
        /// raising HolDaysTaken from 2 to 3 leaves HolDaysRemain exactly as it was.
        /// </summary>
        public double? HolDaysBf { get; set; }
        public double? HolDaysTaken { get; set; }
        public double? HolDaysRemain { get; set; }
        public double? HolDaysBooked { get; set; }
        public bool? NicholEntitleFlag { get; set; }
        public bool? NicholCertifFlag { get; set; }
        public bool? Nichol13WkFlag { get; set; }
        public bool? NicholConOutFlag { get; set; }
        public DateTime? LastProcessedDate { get; set; }
        public DateTime? LastPostingNldate { get; set; }
        public bool? FinalPayDateFlag { get; set; }
        public short? WaitDays { get; set; }
        public short? Sspband { get; set; }
        public bool? SsptransFlag { get; set; }
        public bool? SspexclFlag { get; set; }
        /// <summary>
        /// StartPiwdate and EndPiwdate, like the Slr, Pglr, apprenticeship and employment period
        /// dates below, form ranges with no ordering check; an end before its start is stored as
        /// given.
        /// </summary>
        public DateTime? StartPiwdate { get; set; }
        public DateTime? EndPiwdate { get; set; }
        public string TaxCode { get; set; }
        /// <summary>
        /// Wk1BasisFlag, Nicont and the other non-nullable bools cannot hold an unknown state and
        /// read false on a new instance.
        /// </summary>
        public bool Wk1BasisFlag { get; set; }
        public string Nicat { get; set; }
        public bool Nicont { get; set; }
        public DateTime? LastCalculatedDate { get; set; }
        /// <summary>
        /// NextPayElementId is null until set; nothing in this class advances it.
        /// </summary>
        public int? NextPayElementId { get; set; }
        public DateTime? SlrfromDate { get; set; }
        public DateTime? SlrtoDate { get; set; }
        public short? Slrpriority { get; set; }
        public double? SlrprotEarnings { get; set; }
        public short? Sensitivity { get; set; }
        public double? HolidayFundToAccrue { get; set; }
        public double? EmployeeEntitlement { get; set; }
        public double? EmployeeEntitlementToDate { get; set; }
        public string PayslipComment { get; set; }
        public bool? PayByNet { get; set; }
        public double? PensionableSalary { get; set; }
        public DateTime? PensSalEffectiveDate { get; set; }
        /// <summary>
        /// LastNicatForm, InitialForm, P46Statements, P45StarterDeclaration, AccomodationStatus,
        /// PreviousPayrollIdstatus and EnrolmentExclusionReason store numeric codes whose meanings
        /// are not defined in this class.
        /// </summary>
        public short? LastNicatForm { get; set; }
        public int? LastWeekAveCalc { get; set; }
        public double? BasicSalary { get; set; }
        public string SalaryEvery { get; set; }
        public bool? ManualPension { get; set; }
        /// <summary>
        /// SspAverage8WeeksPay sits alongside UseManualSspaverage, and ManualHolidayEntitlement and
        /// ManualEmployeeEntitlement sit alongside UseManualHolEntitlement; the class does not tie
        /// any flag to its value, so setting one leaves the other untouched.
        /// </summary>
        public double? SspAverage8WeeksPay { get; set; }
        public short? InitialForm { get; set; }
        public short? P46Statements { get; set; }
        public string PreviousTaxDistrict { get; set; }
        public string PreviousTaxRef { get; set; }
        public short? TcissueNumber { get; set; }
        public bool? ViewInP45StarterMailbox { get; set; }
        public bool? ViewInP45LeaverMailbox { get; set; }
        public bool? ViewInP46Mailbox { get; set; }
        public double? HolHoursBf { get; set; }
        public double? HolHoursTaken { get; set; }
        public double? HolHoursRemain { get; set; }
        public double? HolHoursBooked { get; set; }
        /// <summary>
        /// The PrevEmployment fields record the previous job apart from the current TaxCode and
        /// Wk1BasisFlag, which they do not overwrite.
        /// </summary>
        public DateTime? DateLeftPrevEmployment { get; set; }
        public string TaxCodePrevEmployment { get; set; }
        public bool Wk1BasisFlagPrevEmployment { get; set; }
        public bool? UseManualSspaverage { get; set; }
        public bool? P46StatementD { get; set; }
        public bool? UseManualHolEntitlement { get; set; }
        public double? ManualHolidayEntitlement { get; set; }
        public double? ManualEmployeeEntitlement { get; set; }
        public double? ContractedHours { get; set; }
        public string ContractedHoursFrequency { get; set; }
        public bool IncludeOutstandingSxP { get; set; }
        public bool IncludeOutstandingLoans { get; set; }
        public bool IncludeOutstandingHolidayFund { get; set; }
        public DateTime? DateJoinedScheme { get; set; }
        public DateTime? HolYearStartDate { get; set; }
        public double? HolDaysCf { get; set; }
        public double? HolHoursCf { get; set; }
        public double? HolDaysBookedThisPayPeriod { get; set; }
        public double? HolHoursBookedThisPayPeriod { get; set; }
        public bool MinimumWageChk { get; set; }
        /// <summary>
        /// ElectronicPayslips and its date, email and password are independent properties; enabling
        /// the flag neither requires nor fills the others here.
        /// </summary>
        public bool? ElectronicPayslips { get; set; }
        public DateTime? ElectronicPaySlipsDate { get; set; }
        public string ElectronicPayslipsEmail { get; set; }
        public string StatementOfEmployment { get; set; }
        public bool? StatementUpdateRequired { get; set; }
        public string NoticePeriod { get; set; }
        public string NoticeDetails { get; set; }
        public string EmploymentPeriod { get; set; }
        public string EmploymentDetails { get; set; }
        public string Sspterms { get; set; }
        public string Sspdetails { get; set; }
        public DateTime? EmpPeriodUntilDate { get; set; }
        public short? EmpPeriodDuration { get; set; }
        public string EmpPeriodTimeScale { get; set; }
        public string JobTitle { get; set; }
        public string ElectronicPayslipsPassword { get; set; }
        public string EnterPaymentNotes { get; set; }
        public string EmpStatusType { get; set; }
        public bool? WelfareToWork { get; set; }
        public bool? Apprentice { get; set; }
        public DateTime? DateJoinedChildcareVoucher { get; set; }
        public int? ChildcareVoucherBandRef { get; set; }
        public string PayrollId { get; set; }
        public short? P45StarterDeclaration { get; set; }
        public bool? StarterForFps { get; set; }
        public bool? QualifyingSchemeOptOutFlag { get; set; }
        public DateTime? OptOutDate { get; set; }
        public short? AccomodationStatus { get; set; }
        public bool? Eeacitizen { get; set; }
        public bool? Epm6Scheme { get; set; }
        public bool? RecentlyBereaved { get; set; }
        public double? AnnualPension { get; set; }
        public bool? NonUkworker { get; set; }
        public string WorkplacePostCode { get; set; }
        public short? PreviousPayrollIdstatus { get; set; }
        public bool? NetOfForeignTax { get; set; }
        public int? StudentLoanPlanType { get; set; }
        public DateTime? ApprenticeshipStartDate { get; set; }
        public DateTime? ApprenticeshipEndDate { get; set; }
        /// <summary>
        /// Uuid is held as a string with no format check.
        /// </summary>
        public string Uuid { get; set; }
        public short? EnrolmentExclusionReason { get; set; }
        public DateTime? PglrfromDate { get; set; }
        public DateTime? PglrtoDate { get; set; }
        public short? Pglrpriority { get; set; }
        public double? PglrprotEarnings { get; set; }
        public DateTime? FirstCivilianEmployment { get; set; }

        /// <summary>
        /// Navigation properties are virtual, so a subclass such as a runtime proxy can override
        /// them; the six single ones are null on a new instance.
        /// </summary>
        public virtual SgtblEmployeeBankAccount SgtblEmployeeBankAccount { get; set; }
        public virtual SgtblEmployeeDocumentHosting SgtblEmployeeDocumentHosting { get; set; }
        public virtual SgtblEmployeeNhspensionInfo SgtblEmployeeNhspensionInfo { get; set; }
        public virtual SgtblEmployeePayValues SgtblEmployeePayValues { get; set; }
        public virtual SgtblEmployeePayValues2 SgtblEmployeePayValues2 { get; set; }
        public virtual SgtblEmployeePersonal SgtblEmployeePersonal { get; set; }
        public virtual ICollection<SgtblAbsenceHistory> SgtblAbsenceHistory { get; set; }
        public virtual ICollection<SgtblEmployeeAeinformationGiven> SgtblEmployeeAeinformationGiven { get; set; }
        public virtual ICollection<SgtblEmployeeAepostponement> SgtblEmployeeAepostponement { get; set; }
        public virtual ICollection<SgtblEmployeeAppraisalRecords> SgtblEmployeeAppraisalRecords { get; set; }
        public virtual ICollection<SgtblEmployeeAttachment> SgtblEmployeeAttachment { get; set; }
        public virtual ICollection<SgtblEmployeeAutoEnrolment> SgtblEmployeeAutoEnrolment { get; set; }
        public virtual ICollection<SgtblEmployeeCarDetails> SgtblEmployeeCarDetails { get; set; }
        public virtual ICollection<SgtblEmployeeCumulative> SgtblEmployeeCumulative { get; set; }
        public virtual ICollection<SgtblEmployeeDeduction> SgtblEmployeeDeduction { get; set; }
        public virtual ICollection<SgtblEmployeeDisciplinaryRecs> SgtblEmployeeDisciplinaryRecs { get; set; }
        public virtual ICollection<SgtblEmployeeJobHistory> SgtblEmployeeJobHistory { get; set; }
        public virtual ICollection<SgtblEmployeeLoan> SgtblEmployeeLoan { get; set; }
        public virtual ICollection<SgtblEmployeePayment> SgtblEmployeePayment { get; set; }
        public virtual ICollection<SgtblEmployeePensions> SgtblEmployeePensions { get; set; }
        public virtual ICollection<SgtblEmployeePersonalCars> SgtblEmployeePersonalCars { get; set; }
        public virtual ICollection<SgtblEmployeeQdpattern> SgtblEmployeeQdpattern { get; set; }
        public virtual ICollection<SgtblEmployeeStatutory> SgtblEmployeeStatutory { get; set; }
        public virtual ICollection<SgtblEmployeeSubmissions> SgtblEmployeeSubmissions { get; set; }
        public virtual ICollection<SgtblEmployerAenoticeReceived> SgtblEmployerAenoticeReceived { get; set; }
        public virtual ICollection<SgtblTaxCodeHistory> SgtblTaxCodeHistory { get; set; }
        public virtual ICollection<SgtblUpdateStatus> SgtblUpdateStatus { get; set; }
    }
}
