/*
 * Holds one projected history row as a flat set of settable properties, linked to
 * ViewEmployeeHistoryEntity through EntityType and typed by ViewEmployeeHistoryIdentifier through
 * its base class. An instance is built over an IState, and Clone hands that same state object to
 * the copy, so source and copy share it. Clone and GetHashCode list the same properties in the
 * same declaration order. A copy therefore carries every value its source had. Any property added
 * to the class must be added to both methods, or copies will drop it and the hash will ignore it.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// The generic argument is the identifier type handed to the base class; this class declares no
    /// key property of its own.
    /// </summary>
    public class ViewEmployeeHistoryProjection : BaseProjectedDomainEntity<ViewEmployeeHistoryIdentifier>
    {
        #region Constructors

        /// <summary>
        /// The state is passed straight to the base constructor and nothing else is set here. Every
        /// property starts at its type default: null for strings and nullable values, 0 for
        /// DepartmentReference and CCRef, and DateTime.MinValue for PeriodStart, PeriodEnd and
        /// ProcessDate.
        /// </summary>
        public ViewEmployeeHistoryProjection(IState state) : base(state) {}

        #endregion
        /// <summary>
        /// Returns the same Type object on every call and reads no instance data, so it is fixed
        /// for the class rather than the row.
        /// </summary>
        public override Type EntityType
        {
            get
            {      
                    return typeof(ViewEmployeeHistoryEntity);
            }
        }
        /// <summary>
        /// Makes a member-wise copy. Value-typed and nullable properties are copied by value, and
        /// strings by reference, which is harmless because strings are immutable. Setting a
        /// property on the copy leaves the source unchanged. The return type is object, so callers
        /// must cast the result back to ViewEmployeeHistoryProjection.
        /// </summary>
        public override object Clone()
        {
            // Passing State rather than a fresh state object means both instances refer to one
            // IState, so any mutation of that object is visible through either of them.
            return new ViewEmployeeHistoryProjection(State)
            {
                PeriodStart = PeriodStart,
                PeriodEnd = PeriodEnd,
                HistoryRef = HistoryRef,
                ProcessDate = ProcessDate,
                TaxWeek = TaxWeek,
                TaxMonth = TaxMonth,
                TaxYearStart = TaxYearStart,
                PaymentMethod = PaymentMethod,
                PaymentPeriod = PaymentPeriod,
                ProcessPeriod = ProcessPeriod,
                Surname = Surname,
                Forename = Forename,
                Title = Title,
                TitleAndName = TitleAndName,
                Address1 = Address1,
                Address2 = Address2,
                Address3 = Address3,
                Address4 = Address4,
                Address5 = Address5,
                Postcode = Postcode,
                EmailAddress = EmailAddress,
                Telephone = Telephone,
                Gender = Gender,
                MaritalStatus = MaritalStatus,
                NINumber = NINumber,
                WorksNumber = WorksNumber,
                DirectorStatus = DirectorStatus,
                Sensitivity = Sensitivity,
                DateDirshipBegan = DateDirshipBegan,
                PayStatus = PayStatus,
                UseAttachTables = UseAttachTables,
                DepartmentReference = DepartmentReference,
                DeptReference = DeptReference,
                DepartmentName = DepartmentName,
                CCRef = CCRef,
                CCReference = CCReference,
                CCName = CCName,
                ManualNICFlag = ManualNICFlag,
                ManualSSPFlag = ManualSSPFlag,
                ManualSMPFlag = ManualSMPFlag,
                HolidaysTaken = HolidaysTaken,
                EmployeeEntitlement = EmployeeEntitlement,
                HolDayBF = HolDayBF,
                PayslipComment = PayslipComment,
                SLFromDate = SLFromDate,
                SLToDate = SLToDate,
                SLPriority = SLPriority,
                SLProtEarns = SLProtEarns,
                SortCode = SortCode,
                BankAcctNumber = BankAcctNumber,
                BankAcctName = BankAcctName,
                BldSocNumber = BldSocNumber,
                SecondSortCode = SecondSortCode,
                SecondBankAcctNumber = SecondBankAcctNumber,
                SecondBankAcctName = SecondBankAcctName,
                SecondBldSocNumber = SecondBldSocNumber,
                BACSReference = BACSReference,
                ManualSAPFlag = ManualSAPFlag,
                ManualSPPFlag = ManualSPPFlag,
                HolUnitsRemain = HolUnitsRemain,
                HolUnitsTaken = HolUnitsTaken,
                HolEntitlementPeriod = HolEntitlementPeriod,
                P45Gross = P45Gross,
                P45Tax = P45Tax,
                TotalGrossTD = TotalGrossTD,
                NICGrossTD = NICGrossTD,
                TaxGrossTD = TaxGrossTD,
                TotalTaxTD = TotalTaxTD,
                StdEarnsTD = StdEarnsTD,
                EmployerNICTD = EmployerNICTD,
                EmployeeNICTD = EmployeeNICTD,
                SSPPaidTD = SSPPaidTD,
                SSPPaidInPIW = SSPPaidInPIW,
                SMPPaidTD = SMPPaidTD,
                SMPWksTD = SMPWksTD,
                PensnEmployerTD = PensnEmployerTD,
                PensnEmployeeTD = PensnEmployeeTD,
                HolPayTD = HolPayTD,
                NetPayTD = NetPayTD,
                SAPPaidTD = SAPPaidTD,
                SAPWksTD = SAPWksTD,
                SPPPaidTD = SPPPaidTD,
                ShPPPaidTD = ShPPPaidTD,
                SPPWksTD = SPPWksTD,
                ShPPWksTD = ShPPWksTD,
                SPPAWksTD = SPPAWksTD,
                TotalBiKPaymentTD = TotalBiKPaymentTD,
                TotalTaxableBiKPaymentTD = TotalTaxableBiKPaymentTD,
                TotalNiableBiKPaymentTD = TotalNiableBiKPaymentTD,
                EnterPaymentNotes = EnterPaymentNotes,
                SalarySacrificeTD = SalarySacrificeTD,
                UserID = UserID,
                SalarySacrificeDeductionAmount = SalarySacrificeDeductionAmount,
                DRPaidTD = DRPaidTD,
                DRNiablePaidTD = DRNiablePaidTD
            };
        }
        /// <summary>
        /// Folds every property into one int: a running value starts at 37 and is handed by
        /// reference to Hash once per property, in declaration order. Because every input is a
        /// settable property, changing any of them after the object is stored in a hash-based
        /// collection gives it a different hash code, so it should not be changed while used as a
        /// key there.
        /// </summary>
        public override int GetHashCode()
        {
            // 37 is the seed. Two fresh instances with all properties at their defaults feed
            // identical inputs from this same seed and so hash alike.
            var hash = 37;
            // Each call receives hash by ref and may replace it, and the next call starts from
            // that updated value, so reordering these calls may change the final result.
            Hash(ref hash, PeriodStart);
            Hash(ref hash, PeriodEnd);
            Hash(ref hash, HistoryRef);
            Hash(ref hash, ProcessDate);
            Hash(ref hash, TaxWeek);
            Hash(ref hash, TaxMonth);
            Hash(ref hash, TaxYearStart);
            Hash(ref hash, PaymentMethod);
            Hash(ref hash, PaymentPeriod);
            Hash(ref hash, ProcessPeriod);
            Hash(ref hash, Surname);
            Hash(ref hash, Forename);
            Hash(ref hash, Title);
            Hash(ref hash, TitleAndName);
            Hash(ref hash, Address1);
            Hash(ref hash, Address2);
            Hash(ref hash, Address3);
            Hash(ref hash, Address4);
            Hash(ref hash, Address5);
            Hash(ref hash, Postcode);
            Hash(ref hash, EmailAddress);
            Hash(ref hash, Telephone);
            Hash(ref hash, Gender);
            Hash(ref hash, MaritalStatus);
            Hash(ref hash, NINumber);
            Hash(ref hash, WorksNumber);
            Hash(ref hash, DirectorStatus);
            Hash(ref hash, Sensitivity);
            Hash(ref hash, DateDirshipBegan);
            Hash(ref hash, PayStatus);
            Hash(ref hash, UseAttachTables);
            // DepartmentReference and CCRef are plain int, so they always feed a number into the
            // hash, 0 when never set, while the nullable fields around them can feed null.
            Hash(ref hash, DepartmentReference);
            Hash(ref hash, DeptReference);
            Hash(ref hash, DepartmentName);
            Hash(ref hash, CCRef);
            Hash(ref hash, CCReference);
            Hash(ref hash, CCName);
            Hash(ref hash, ManualNICFlag);
            Hash(ref hash, ManualSSPFlag);
            Hash(ref hash, ManualSMPFlag);
            Hash(ref hash, HolidaysTaken);
            Hash(ref hash, EmployeeEntitlement);
            Hash(ref hash, HolDayBF);
            Hash(ref hash, PayslipComment);
            Hash(ref hash, SLFromDate);
            Hash(ref hash, SLToDate);
            Hash(ref hash, SLPriority);
            Hash(ref hash, SLProtEarns);
            Hash(ref hash, SortCode);
            Hash(ref hash, BankAcctNumber);
            Hash(ref hash, BankAcctName);
            Hash(ref hash, BldSocNumber);
            Hash(ref hash, SecondSortCode);
            Hash(ref hash, SecondBankAcctNumber);
            Hash(ref hash, SecondBankAcctName);
            Hash(ref hash, SecondBldSocNumber);
            Hash(ref hash, BACSReference);
            Hash(ref hash, ManualSAPFlag);
            Hash(ref hash, ManualSPPFlag);
            Hash(ref hash, HolUnitsRemain);
            Hash(ref hash, HolUnitsTaken);
            Hash(ref hash, HolEntitlementPeriod);
            Hash(ref hash, P45Gross);
            Hash(ref hash, P45Tax);
            Hash(ref hash, TotalGrossTD);
            Hash(ref hash, NICGrossTD);
            Hash(ref hash, TaxGrossTD);
            Hash(ref hash, TotalTaxTD);
            Hash(ref hash, StdEarnsTD);
            Hash(ref hash, EmployerNICTD);
            Hash(ref hash, EmployeeNICTD);
            Hash(ref hash, SSPPaidTD);
            Hash(ref hash, SSPPaidInPIW);
            Hash(ref hash, SMPPaidTD);
            Hash(ref hash, SMPWksTD);
            Hash(ref hash, PensnEmployerTD);
            Hash(ref hash, PensnEmployeeTD);
            Hash(ref hash, HolPayTD);
            Hash(ref hash, NetPayTD);
            Hash(ref hash, SAPPaidTD);
            Hash(ref hash, SAPWksTD);
            Hash(ref hash, SPPPaidTD);
            Hash(ref hash, ShPPPaidTD);
            Hash(ref hash, SPPWksTD);
            Hash(ref hash, ShPPWksTD);
            Hash(ref hash, SPPAWksTD);
            Hash(ref hash, TotalBiKPaymentTD);
            Hash(ref hash, TotalTaxableBiKPaymentTD);
            Hash(ref hash, TotalNiableBiKPaymentTD);
            Hash(ref hash, EnterPaymentNotes);
            Hash(ref hash, SalarySacrificeTD);
            Hash(ref hash, UserID);
            Hash(ref hash, SalarySacrificeDeductionAmount);
            Hash(ref hash, DRPaidTD);
            Hash(ref hash, DRNiablePaidTD);

            // The value is not cached; it is recomputed over all properties on every call.
            return hash;
        }
        /// <summary>
        /// These three dates are non-nullable, so an unset one reads as DateTime.MinValue rather
        /// than null; every other date in the class is DateTime? and can be null.
        /// </summary>
        public virtual DateTime PeriodStart { get; set; }
        public virtual DateTime PeriodEnd { get; set; }
        /// <summary>
        /// HistoryRef is a free string with no format check here; the loan history projection
        /// declares a string property of the same name.
        /// </summary>
        public virtual string HistoryRef { get; set; }
        public virtual DateTime ProcessDate { get; set; }
        /// <summary>
        /// TaxWeek, TaxMonth, TaxYearStart and ProcessPeriod are short?, so any assigned value lies
        /// in -32768..32767 and null stays distinct from 0.
        /// </summary>
        public virtual short? TaxWeek { get; set; }
        public virtual short? TaxMonth { get; set; }
        public virtual short? TaxYearStart { get; set; }
        public virtual string PaymentMethod { get; set; }
        public virtual string PaymentPeriod { get; set; }
        public virtual short? ProcessPeriod { get; set; }
        public virtual string Surname { get; set; }
        public virtual string Forename { get; set; }
        public virtual string Title { get; set; }
        /// <summary>
        /// TitleAndName is stored on its own; nothing in this class builds it from Title, Forename
        /// and Surname, so it can disagree with them.
        /// </summary>
        public virtual string TitleAndName { get; set; }
        public virtual string Address1 { get; set; }
        public virtual string Address2 { get; set; }
        public virtual string Address3 { get; set; }
        public virtual string Address4 { get; set; }
        public virtual string Address5 { get; set; }
        public virtual string Postcode { get; set; }
        public virtual string EmailAddress { get; set; }
        public virtual string Telephone { get; set; }
        public virtual string Gender { get; set; }
        public virtual string MaritalStatus { get; set; }
        public virtual string NINumber { get; set; }
        public virtual string WorksNumber { get; set; }
        /// <summary>
        /// These int? properties accept any int or null; this class applies no range or
        /// allowed-value check.
        /// </summary>
        public virtual int? DirectorStatus { get; set; }
        public virtual int? Sensitivity { get; set; }
        public virtual DateTime? DateDirshipBegan { get; set; }
        public virtual int? PayStatus { get; set; }
        public virtual int? UseAttachTables { get; set; }
        /// <summary>
        /// DepartmentReference (int) and DeptReference (string) are set independently, and nothing
        /// here keeps them consistent with each other or with DepartmentName.
        /// </summary>
        public virtual int DepartmentReference { get; set; }
        public virtual string DeptReference { get; set; }
        public virtual string DepartmentName { get; set; }
        /// <summary>
        /// CCRef and CCReference follow the same pattern, a non-nullable int beside a string, with
        /// no link enforced between them.
        /// </summary>
        public virtual int CCRef { get; set; }
        public virtual string CCReference { get; set; }
        public virtual string CCName { get; set; }
        public virtual int? ManualNICFlag { get; set; }
        public virtual int? ManualSSPFlag { get; set; }
        public virtual int? ManualSMPFlag { get; set; }
        /// <summary>
        /// Holiday and amount properties are double?, so arithmetic on them carries binary
        /// floating-point rounding; for example 0.1 + 0.2 yields 0.30000000000000004, not 0.3.
        /// </summary>
        public virtual double? HolidaysTaken { get; set; }
        public virtual double? EmployeeEntitlement { get; set; }
        public virtual double? HolDayBF { get; set; }
        public virtual string PayslipComment { get; set; }
        /// <summary>
        /// SLFromDate and SLToDate are independent nullable dates; this class does not require the
        /// first to be on or before the second.
        /// </summary>
        public virtual DateTime? SLFromDate { get; set; }
        public virtual DateTime? SLToDate { get; set; }
        public virtual int? SLPriority { get; set; }
        public virtual double? SLProtEarns { get; set; }
        public virtual string SortCode { get; set; }
        public virtual string BankAcctNumber { get; set; }
        public virtual string BankAcctName { get; set; }
        public virtual string BldSocNumber { get; set; }
        /// <summary>
        /// The Second* properties are separate from the first set of bank properties and are copied
        /// and hashed alongside them; clearing one set leaves the other untouched.
        /// </summary>
        public virtual string SecondSortCode { get; set; }
        public virtual string SecondBankAcctNumber { get; set; }
        public virtual string SecondBankAcctName { get; set; }
        public virtual string SecondBldSocNumber { get; set; }
        public virtual string BACSReference { get; set; }
        public virtual int? ManualSAPFlag { get; set; }
        public virtual int? ManualSPPFlag { get; set; }
        public virtual double? HolUnitsRemain { get; set; }
        public virtual double? HolUnitsTaken { get; set; }
        public virtual int? HolEntitlementPeriod { get; set; }
        public virtual double? P45Gross { get; set; }
        public virtual double? P45Tax { get; set; }
        /// <summary>
        /// The properties ending in TD are stored values, not totals computed here; this class
        /// never adds per-period figures into them.
        /// </summary>
        public virtual double? TotalGrossTD { get; set; }
        public virtual double? NICGrossTD { get; set; }
        public virtual double? TaxGrossTD { get; set; }
        public virtual double? TotalTaxTD { get; set; }
        public virtual double? StdEarnsTD { get; set; }
        public virtual double? EmployerNICTD { get; set; }
        public virtual double? EmployeeNICTD { get; set; }
        public virtual double? SSPPaidTD { get; set; }
        public virtual double? SSPPaidInPIW { get; set; }
        public virtual double? SMPPaidTD { get; set; }
        public virtual double? SMPWksTD { get; set; }
        public virtual double? PensnEmployerTD { get; set; }
        public virtual double? PensnEmployeeTD { get; set; }
        public virtual double? HolPayTD { get; set; }
        public virtual double? NetPayTD { get; set; }
        public virtual double? SAPPaidTD { get; set; }
        public virtual double? SAPWksTD { get; set; }
        public virtual double? SPPPaidTD { get; set; }
        public virtual double? ShPPPaidTD { get; set; }
        public virtual double? SPPWksTD { get; set; }
        public virtual double? ShPPWksTD { get; set; }
        public virtual double? SPPAWksTD { get; set; }
        public virtual double? TotalBiKPaymentTD { get; set; }
        public virtual double? TotalTaxableBiKPaymentTD { get; set; }
        public virtual double? TotalNiableBiKPaymentTD { get; set; }
        /// <summary>
        /// EnterPaymentNotes is the one string among the trailing numeric properties; it is copied
        /// and hashed like the rest.
        /// </summary>
        public virtual string EnterPaymentNotes { get; set; } 
        public virtual double? SalarySacrificeTD { get; set; }
        public virtual int? UserID { get; set; }
        public virtual double? SalarySacrificeDeductionAmount { get; set; }
        public virtual double? DRPaidTD { get; set; }
        public virtual double? DRNiablePaidTD { get; set; }
    }
}
