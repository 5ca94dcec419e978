/*
 * Holds one flat row of update data as virtual, settable properties on top of
 * BaseProjectedDomainEntity keyed by ViewUpdatesIdentifier, and reports ViewUpdatesEntity as the
 * entity it projects. The properties carry no logic or validation: values go in through setters
 * and come back unchanged, nullable types stand for absent values, and a few non-nullable members
 * read as 0 or DateTime.MinValue when unset. Clone builds a new instance on the same IState and
 * copies the properties across, while GetHashCode passes them one by one to the base class Hash
 * helper, starting from 37. Both methods list the properties in the same order, so both lists need
 * editing together.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices.Projections
{
    /// <summary>
    /// Flat projection of one payroll update row. Each property is a plain settable value, so Clone
    /// and GetHashCode must both be kept in step with this list whenever a property is added or
    /// removed.
    /// </summary>
    public class ViewUpdatesProjection : BaseProjectedDomainEntity<ViewUpdatesIdentifier>
    {
        /// <summary>
        /// The state object is handed to the base class unchanged, and Clone passes the same State
        /// reference on, so a copy and its source share one state instance.
        /// </summary>
        public ViewUpdatesProjection(IState state) : base(state)
        {
        }

        /// <summary>
        /// Ties this projection to ViewUpdatesEntity, so the type reported here must change if the
        /// projection is pointed at a different entity.
        /// </summary>
        public override Type EntityType => typeof(ViewUpdatesEntity);

        /// <summary>
        /// Copies every data property into a new projection built on the same State. Strings are
        /// immutable and the other members are value types or nullable value types, so the copy
        /// holds no mutable object in common with the source except State. A property left out of
        /// this initialiser keeps its default in the copy: null for nullable and string members, 0
        /// for DepartmentReference and CCRef, and DateTime.MinValue for PeriodStart, PeriodEnd and
        /// ProcessDate. The copy would then hash differently from its source.
        /// </summary>
        public override object Clone()
        {
            // The member list here mirrors the Hash calls in GetHashCode one for one, so a clone
            // taken without further edits yields the same hash code as its source.
            return new ViewUpdatesProjection(State)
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
                Manual8Wks = Manual8Wks,
                NIGross8Wks = NIGross8Wks,
                NLPostFlag = NLPostFlag,
                NLPostDate = NLPostDate,
                OnHoliday = OnHoliday,
                HolPrd = HolPrd,
                HolBase = HolBase,
                HolPay = HolPay,
                StartPIWDate = StartPIWDate,
                SSPWks = SSPWks,
                SSPBand = SSPBand,
                SMPWks = SMPWks,
                SMPRecovd = SMPRecovd,
                SMPNICComp = SMPNICComp,
                NICHolRecovd = NICHolRecovd,
                RefundFlag = RefundFlag,
                ChequeNo = ChequeNo,
                EmployerPensCur = EmployerPensCur,
                EmployerPensHol = EmployerPensHol,
                EmployeePensCur = EmployeePensCur,
                EmployeePensHol = EmployeePensHol,
                InactiveYear = InactiveYear,
                Leaver = Leaver,
                SCONRef = SCONRef,
                EndPIWDate = EndPIWDate,
                WaitDays = WaitDays,
                UpdateVersion = UpdateVersion,
                AVCAmountCur = AVCAmountCur,
                AVCAmountHol = AVCAmountHol,
                Status = Status,
                EBankPostFlag = EBankPostFlag,
                TotalHours = TotalHours,
                TotalPay = TotalPay,
                SelForHistReport = SelForHistReport,
                SAPWks = SAPWks,
                SAPRecovd = SAPRecovd,
                SAPNICComp = SAPNICComp,
                SPPWks = SPPWks,
                SPPAWks = SPPAWks,
                SPPRecovd = SPPRecovd,
                SPPNICComp = SPPNICComp,
                FinalPayRun = FinalPayRun,
                IncludeOutstandingSxP = IncludeOutstandingSxP,
                IncludeOutstandingLoans = IncludeOutstandingLoans,
                IncludeOutstandingHolidayFund = IncludeOutstandingHolidayFund,
                SMPWeeksCurrentlyDue = SMPWeeksCurrentlyDue,
                SAPWeeksCurrentlyDue = SAPWeeksCurrentlyDue,
                SPPWeeksCurrentlyDue = SPPWeeksCurrentlyDue,
                SPPAWeeksCurrentlyDue = SPPAWeeksCurrentlyDue,
                NLPostReference = NLPostReference,
                NLBankPostDate = NLBankPostDate,
                NLBankPostReference = NLBankPostReference,
                TotalGross = TotalGross,
                GrossForTax = GrossForTax,
                GrossForTaxTD = GrossForTaxTD,
                GrossForNIC = GrossForNIC,
                FreePayTD = FreePayTD,
                AddPayTD = AddPayTD,
                AdjustTaxPayTD = AdjustTaxPayTD,
                PreTaxPay = PreTaxPay,
                PreTaxDed = PreTaxDed,
                TaxDueTD = TaxDueTD,
                TaxDue = TaxDue,
                KCodeRegLimit = KCodeRegLimit,
                TaxPaid = TaxPaid,
                TaxNotCol = TaxNotCol,
                TaxPaidTD = TaxPaidTD,
                PstTaxPay = PstTaxPay,
                PstTaxDed = PstTaxDed,
                CourtOrders = CourtOrders,
                StdNICEarns = StdNICEarns,
                EmployeeNIC = EmployeeNIC,
                EmployeeNICForPayslip = EmployeeNICForPayslip,
                EmployerNIC = EmployerNIC,
                ConOutNICEarns = ConOutNICEarns,
                ConOutNICEmployee = ConOutNICEmployee,
                NetPay1 = NetPay1,
                CashRndBF = CashRndBF,
                NetPay2 = NetPay2,
                CashRndCF = CashRndCF,
                RndNetPay = RndNetPay,
                TaxCode = TaxCode,
                Wk1BasisFlag = Wk1BasisFlag,
                SSPPaid = SSPPaid,
                SMPPaid = SMPPaid,
                NICat = NICat,
                ConOutFlag = ConOutFlag,
                NICHolNotConOut = NICHolNotConOut,
                EmployerRebate = EmployerRebate,
                NICEarnsToLEL = NICEarnsToLEL,
                NICEarnsToET = NICEarnsToET,
                NICEarnsToUAP = NICEarnsToUAP,
                NICEarnsToUEL = NICEarnsToUEL,
                EmployeeRebate = EmployeeRebate,
                NICEarnsToEeET = NICEarnsToEeET,
                NICEarnsToErET = NICEarnsToErET,
                TaxCreditsCur = TaxCreditsCur,
                TaxCreditsHol = TaxCreditsHol,
                SLRPaymentCur = SLRPaymentCur,
                SLRPaymentHol = SLRPaymentHol,
                StdNICEarnsHol = StdNICEarnsHol,
                TaxRefundWithheld = TaxRefundWithheld,
                PaidTaxRefundWithheld = PaidTaxRefundWithheld,
                EmploymentStatus = EmploymentStatus,
                EmployeeRebatePaid = EmployeeRebatePaid,
                TotalAttachCosts = TotalAttachCosts,
                Pensionable = Pensionable,
                HolidayFundTD = HolidayFundTD,
                HolidayFundPaid = HolidayFundPaid,
                HolidayFundAccrued = HolidayFundAccrued,
                HolidaySchemeRef = HolidaySchemeRef,
                HolidayFundPaidHol = HolidayFundPaidHol,
                HolidayFundAccruedHol = HolidayFundAccruedHol,
                PrimaryRebate = PrimaryRebate,
                SecondaryRebate = SecondaryRebate,
                DirEENICCur = DirEENICCur,
                DirERNICCur = DirERNICCur,
                DirERRebateCur = DirERRebateCur,
                DirEERebateCur = DirEERebateCur,
                DirNICatPrv1 = DirNICatPrv1,
                DirNIContPrv1 = DirNIContPrv1,
                DirEENICPrv1 = DirEENICPrv1,
                DirERNICPrv1 = DirERNICPrv1,
                DirERRebatePrv1 = DirERRebatePrv1,
                DirEERebatePrv1 = DirEERebatePrv1,
                DirEarnsAdjPrv1 = DirEarnsAdjPrv1,
                DirNICatPrv2 = DirNICatPrv2,
                DirNIContPrv2 = DirNIContPrv2,
                DirEENICPrv2 = DirEENICPrv2,
                DirERNICPrv2 = DirERNICPrv2,
                DirERRebatePrv2 = DirERRebatePrv2,
                DirEERebatePrv2 = DirEERebatePrv2,
                DirEarnsAdjPrv2 = DirEarnsAdjPrv2,
                DirNICatPrv3 = DirNICatPrv3,
                DirNIContPrv3 = DirNIContPrv3,
                DirEENICPrv3 = DirEENICPrv3,
                DirERNICPrv3 = DirERNICPrv3,
                DirERRebatePrv3 = DirERRebatePrv3,
                DirEERebatePrv3 = DirEERebatePrv3,
                DirEarnsAdjPrv3 = DirEarnsAdjPrv3,
                RndNetPaySecAcc = RndNetPaySecAcc,
                ManualNI = ManualNI,
                NetForGrossCur = NetForGrossCur,
                NetForGrossHol = NetForGrossHol,
                PayByNet = PayByNet,
                TaxCostOfNetPay = TaxCostOfNetPay,
                NICostOfNetPay = NICostOfNetPay,
                CostOfNetPay = CostOfNetPay,
                TotalLoansPaid = TotalLoansPaid,
                TotalLoansPaidHol = TotalLoansPaidHol,
                SAPPaid = SAPPaid,
                SPPPaid = SPPPaid,
                HolidayFundPaidByEmployer = HolidayFundPaidByEmployer,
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
                SPPWksTD = SPPWksTD,
                SPPAWksTD = SPPAWksTD,
                EnterPaymentNotes = EnterPaymentNotes,
                SalarySacrificeAmount = SalarySacrificeAmount,
                GrossPayForSalarySacrifice = GrossPayForSalarySacrifice,
                SalarySacrificeTD = SalarySacrificeTD,
                UserID = UserID,
                SalarySacrificeDeductionAmount = SalarySacrificeDeductionAmount,
                BACSHashRandomString = BACSHashRandomString
            };
        }

        /// <summary>
        /// Folds every data property into one value, starting from the seed 37. Every property is
        /// settable, so the result changes whenever any field changes. An instance must not be
        /// mutated while it sits as a key in a hash-based collection, or it can no longer be found
        /// there. Two rows that differ in any single field, including name, address or bank
        /// details, are expected to hash differently.
        /// </summary>
        public override int GetHashCode()
        {
            // The seed is the starting value for the first Hash call. Changing it changes every
            // hash produced, so any stored or compared hash values would stop matching.
            var hashCode = 37;

            // The properties are fed in the same order as they are declared and copied. If Hash
            // combines values in an order-dependent way, reordering these calls changes the result
            // for identical data.
            Hash(ref hashCode, PeriodStart);
            // PeriodEnd is a non-nullable DateTime, so a row that never set it still passes
            // DateTime.MinValue here. Such a row cannot be told apart by this hash from a row that
            // set PeriodEnd to DateTime.MinValue on purpose.
            Hash(ref hashCode, PeriodEnd);
            // HistoryRef is the first string in the sequence. A null HistoryRef and an empty one
            // are different values when handed to Hash, and whether they end up producing the same
            // hash code is decided inside Hash, not by this method.
            Hash(ref hashCode, HistoryRef);
            Hash(ref hashCode, ProcessDate);
            // TaxWeek reaches Hash as a short? exactly as stored. A row with TaxWeek null and a
            // row with TaxWeek 0 therefore pass different inputs, even though both may read as no
            // week at a glance.
            Hash(ref hashCode, TaxWeek);
            Hash(ref hashCode, TaxMonth);
            Hash(ref hashCode, TaxYearStart);
            Hash(ref hashCode, PaymentMethod);
            Hash(ref hashCode, PaymentPeriod);
            Hash(ref hashCode, ProcessPeriod);
            Hash(ref hashCode, Manual8Wks);
            Hash(ref hashCode, NIGross8Wks);
            Hash(ref hashCode, NLPostFlag);
            // NLPostDate is a DateTime?, unlike PeriodStart and PeriodEnd, so an unset posting
            // date reaches Hash as null rather than as DateTime.MinValue.
            Hash(ref hashCode, NLPostDate);
            Hash(ref hashCode, OnHoliday);
            Hash(ref hashCode, HolPrd);
            Hash(ref hashCode, HolBase);
            Hash(ref hashCode, HolPay);
            Hash(ref hashCode, StartPIWDate);
            Hash(ref hashCode, SSPWks);
            Hash(ref hashCode, SSPBand);
            Hash(ref hashCode, SMPWks);
            Hash(ref hashCode, SMPRecovd);
            Hash(ref hashCode, SMPNICComp);
            Hash(ref hashCode, NICHolRecovd);
            Hash(ref hashCode, RefundFlag);
            // ChequeNo is held as text, so "0042" and "42" are different inputs to Hash even
            // though they would be equal as numbers.
            Hash(ref hashCode, ChequeNo);
            Hash(ref hashCode, EmployerPensCur);
            Hash(ref hashCode, EmployerPensHol);
            Hash(ref hashCode, EmployeePensCur);
            Hash(ref hashCode, EmployeePensHol);
            Hash(ref hashCode, InactiveYear);
            Hash(ref hashCode, Leaver);
            Hash(ref hashCode, SCONRef);
            Hash(ref hashCode, EndPIWDate);
            Hash(ref hashCode, WaitDays);
            // UpdateVersion takes part in the hash like any other field, so two otherwise
            // identical rows with different versions hash apart.
            Hash(ref hashCode, UpdateVersion);
            // AVCAmountCur is the first of many double? money values hashed directly. Values that
            // look equal when printed can still differ. For example, 0.1 + 0.2 evaluates to
            // 0.30000000000000004 as a double, not 0.3, so a total computed in code and the same
            // total typed in can give different hashes.
            Hash(ref hashCode, AVCAmountCur);
            Hash(ref hashCode, AVCAmountHol);
            // Status is an int? passed without any mapping. Any integer stored in it, including a
            // negative one, feeds the hash as it is.
            Hash(ref hashCode, Status);
            Hash(ref hashCode, EBankPostFlag);
            Hash(ref hashCode, TotalHours);
            Hash(ref hashCode, TotalPay);
            Hash(ref hashCode, SelForHistReport);
            Hash(ref hashCode, SAPWks);
            Hash(ref hashCode, SAPRecovd);
            Hash(ref hashCode, SAPNICComp);
            Hash(ref hashCode, SPPWks);
            Hash(ref hashCode, SPPAWks);
            Hash(ref hashCode, SPPRecovd);
            Hash(ref hashCode, SPPNICComp);
            Hash(ref hashCode, FinalPayRun);
            Hash(ref hashCode, IncludeOutstandingSxP);
            Hash(ref hashCode, IncludeOutstandingLoans);
            Hash(ref hashCode, IncludeOutstandingHolidayFund);
            Hash(ref hashCode, SMPWeeksCurrentlyDue);
            Hash(ref hashCode, SAPWeeksCurrentlyDue);
            Hash(ref hashCode, SPPWeeksCurrentlyDue);
            Hash(ref hashCode, SPPAWeeksCurrentlyDue);
            Hash(ref hashCode, NLPostReference);
            Hash(ref hashCode, NLBankPostDate);
            Hash(ref hashCode, NLBankPostReference);
            // TotalGross is hashed on its own, separately from any figures it may be built from.
            // Changing TotalGross alone changes the hash even when no other figure moved, and
            // changing another figure without updating TotalGross also changes the hash through
            // that figure.
            Hash(ref hashCode, TotalGross);
            Hash(ref hashCode, GrossForTax);
            Hash(ref hashCode, GrossForTaxTD);
            Hash(ref hashCode, GrossForNIC);
            Hash(ref hashCode, FreePayTD);
            Hash(ref hashCode, AddPayTD);
            Hash(ref hashCode, AdjustTaxPayTD);
            Hash(ref hashCode, PreTaxPay);
            Hash(ref hashCode, PreTaxDed);
            Hash(ref hashCode, TaxDueTD);
            Hash(ref hashCode, TaxDue);
            Hash(ref hashCode, KCodeRegLimit);
            Hash(ref hashCode, TaxPaid);
            Hash(ref hashCode, TaxNotCol);
            Hash(ref hashCode, TaxPaidTD);
            Hash(ref hashCode, PstTaxPay);
            Hash(ref hashCode, PstTaxDed);
            Hash(ref hashCode, CourtOrders);
            Hash(ref hashCode, StdNICEarns);
            Hash(ref hashCode, EmployeeNIC);
            Hash(ref hashCode, EmployeeNICForPayslip);
            Hash(ref hashCode, EmployerNIC);
            Hash(ref hashCode, ConOutNICEarns);
            Hash(ref hashCode, ConOutNICEmployee);
            Hash(ref hashCode, NetPay1);
            Hash(ref hashCode, CashRndBF);
            Hash(ref hashCode, NetPay2);
            Hash(ref hashCode, CashRndCF);
            Hash(ref hashCode, RndNetPay);
            // TaxCode is passed as the stored string, so letter case and any surrounding spaces
            // are part of the input. Two rows whose codes differ only in case or padding give
            // different values to Hash.
            Hash(ref hashCode, TaxCode);
            Hash(ref hashCode, Wk1BasisFlag);
            Hash(ref hashCode, SSPPaid);
            Hash(ref hashCode, SMPPaid);
            Hash(ref hashCode, NICat);
            Hash(ref hashCode, ConOutFlag);
            Hash(ref hashCode, NICHolNotConOut);
            Hash(ref hashCode, EmployerRebate);
            Hash(ref hashCode, NICEarnsToLEL);
            Hash(ref hashCode, NICEarnsToET);
            Hash(ref hashCode, NICEarnsToUAP);
            Hash(ref hashCode, NICEarnsToUEL);
            Hash(ref hashCode, EmployeeRebate);
            Hash(ref hashCode, NICEarnsToEeET);
            Hash(ref hashCode, NICEarnsToErET);
            Hash(ref hashCode, TaxCreditsCur);
            Hash(ref hashCode, TaxCreditsHol);
            Hash(ref hashCode, SLRPaymentCur);
            Hash(ref hashCode, SLRPaymentHol);
            Hash(ref hashCode, StdNICEarnsHol);
            Hash(ref hashCode, TaxRefundWithheld);
            Hash(ref hashCode, PaidTaxRefundWithheld);
            Hash(ref hashCode, EmploymentStatus);
            Hash(ref hashCode, EmployeeRebatePaid);
            Hash(ref hashCode, TotalAttachCosts);
            Hash(ref hashCode, Pensionable);
            Hash(ref hashCode, HolidayFundTD);
            Hash(ref hashCode, HolidayFundPaid);
            Hash(ref hashCode, HolidayFundAccrued);
            Hash(ref hashCode, HolidaySchemeRef);
            Hash(ref hashCode, HolidayFundPaidHol);
            Hash(ref hashCode, HolidayFundAccruedHol);
            Hash(ref hashCode, PrimaryRebate);
            Hash(ref hashCode, SecondaryRebate);
            // The four Cur director values are hashed before the three Prv groups, and the groups
            // go in the order 1, 2, 3 with the same seven fields each. Swapping the contents of
            // Prv1 and Prv2 therefore changes the sequence of values passed to Hash.
            Hash(ref hashCode, DirEENICCur);
            Hash(ref hashCode, DirERNICCur);
            Hash(ref hashCode, DirERRebateCur);
            Hash(ref hashCode, DirEERebateCur);
            Hash(ref hashCode, DirNICatPrv1);
            Hash(ref hashCode, DirNIContPrv1);
            Hash(ref hashCode, DirEENICPrv1);
            Hash(ref hashCode, DirERNICPrv1);
            Hash(ref hashCode, DirERRebatePrv1);
            Hash(ref hashCode, DirEERebatePrv1);
            Hash(ref hashCode, DirEarnsAdjPrv1);
            Hash(ref hashCode, DirNICatPrv2);
            Hash(ref hashCode, DirNIContPrv2);
            Hash(ref hashCode, DirEENICPrv2);
            Hash(ref hashCode, DirERNICPrv2);
            Hash(ref hashCode, DirERRebatePrv2);
            Hash(ref hashCode, DirEERebatePrv2);
            Hash(ref hashCode, DirEarnsAdjPrv2);
            // DirNICatPrv3 opens the last Prv group. A field added to the groups belongs in the
            // same position inside each group here, so this list keeps the order used by Clone and
            // by the declarations.
            Hash(ref hashCode, DirNICatPrv3);
            Hash(ref hashCode, DirNIContPrv3);
            Hash(ref hashCode, DirEENICPrv3);
            Hash(ref hashCode, DirERNICPrv3);
            Hash(ref hashCode, DirERRebatePrv3);
            Hash(ref hashCode, DirEERebatePrv3);
            Hash(ref hashCode, DirEarnsAdjPrv3);
            Hash(ref hashCode, RndNetPaySecAcc);
            // ManualNI is an int? and ManualNICFlag further down is a separate int?. Both are
            // hashed, and nothing in this method links one to the other.
            Hash(ref hashCode, ManualNI);
            Hash(ref hashCode, NetForGrossCur);
            Hash(ref hashCode, NetForGrossHol);
            Hash(ref hashCode, PayByNet);
            Hash(ref hashCode, TaxCostOfNetPay);
            Hash(ref hashCode, NICostOfNetPay);
            Hash(ref hashCode, CostOfNetPay);
            Hash(ref hashCode, TotalLoansPaid);
            Hash(ref hashCode, TotalLoansPaidHol);
            Hash(ref hashCode, SAPPaid);
            Hash(ref hashCode, SPPPaid);
            Hash(ref hashCode, HolidayFundPaidByEmployer);
            // Personal details are hashed as well as pay figures, so an edit to a name or address
            // alone is enough to change the hash.
            Hash(ref hashCode, Surname);
            Hash(ref hashCode, Forename);
            Hash(ref hashCode, Title);
            // TitleAndName is hashed as its own stored string, not rebuilt from Title, Forename
            // and Surname. A row where it no longer matches those three still hashes from whatever
            // it holds.
            Hash(ref hashCode, TitleAndName);
            Hash(ref hashCode, Address1);
            Hash(ref hashCode, Address2);
            Hash(ref hashCode, Address3);
            Hash(ref hashCode, Address4);
            Hash(ref hashCode, Address5);
            Hash(ref hashCode, Postcode);
            Hash(ref hashCode, EmailAddress);
            Hash(ref hashCode, Telephone);
            Hash(ref hashCode, Gender);
            Hash(ref hashCode, MaritalStatus);
            // NINumber is a plain string, so formatting differences such as spaces between
            // character groups give different inputs to Hash.
            Hash(ref hashCode, NINumber);
            Hash(ref hashCode, WorksNumber);
            Hash(ref hashCode, DirectorStatus);
            Hash(ref hashCode, Sensitivity);
            Hash(ref hashCode, DateDirshipBegan);
            Hash(ref hashCode, PayStatus);
            Hash(ref hashCode, UseAttachTables);
            // DepartmentReference is a non-nullable int, so an unset row passes 0 here while
            // DeptReference on the next line passes null. The two are hashed independently and are
            // never checked against each other.
            Hash(ref hashCode, DepartmentReference);
            Hash(ref hashCode, DeptReference);
            Hash(ref hashCode, DepartmentName);
            // CCRef, like DepartmentReference, is a plain int, so Hash receives 0 for a row that
            // never set it. CCReference and CCName follow as separate strings.
            Hash(ref hashCode, CCRef);
            Hash(ref hashCode, CCReference);
            Hash(ref hashCode, CCName);
            Hash(ref hashCode, ManualNICFlag);
            Hash(ref hashCode, ManualSSPFlag);
            Hash(ref hashCode, ManualSMPFlag);
            Hash(ref hashCode, HolidaysTaken);
            Hash(ref hashCode, EmployeeEntitlement);
            Hash(ref hashCode, HolDayBF);
            Hash(ref hashCode, PayslipComment);
            // SLFromDate and SLToDate are both DateTime? and are hashed in that order. Nothing
            // here requires the from date to fall on or before the to date.
            Hash(ref hashCode, SLFromDate);
            Hash(ref hashCode, SLToDate);
            Hash(ref hashCode, SLPriority);
            Hash(ref hashCode, SLProtEarns);
            // Both bank accounts and the building society numbers are included, so a change to
            // either account's details alters the hash.
            Hash(ref hashCode, SortCode);
            Hash(ref hashCode, BankAcctNumber);
            Hash(ref hashCode, BankAcctName);
            Hash(ref hashCode, BldSocNumber);
            // The second account's four fields are hashed in the same order as the first
            // account's. Moving a value from the first account to the second, with everything else
            // equal, changes the sequence passed to Hash.
            Hash(ref hashCode, SecondSortCode);
            Hash(ref hashCode, SecondBankAcctNumber);
            Hash(ref hashCode, SecondBankAcctName);
            Hash(ref hashCode, SecondBldSocNumber);
            Hash(ref hashCode, BACSReference);
            Hash(ref hashCode, ManualSAPFlag);
            Hash(ref hashCode, ManualSPPFlag);
            Hash(ref hashCode, HolUnitsRemain);
            Hash(ref hashCode, HolUnitsTaken);
            Hash(ref hashCode, HolEntitlementPeriod);
            Hash(ref hashCode, P45Gross);
            Hash(ref hashCode, P45Tax);
            // The year-to-date totals, from TotalGrossTD through SPPAWksTD, are hashed as stored.
            // A total that has drifted from its period figures still gives a hash that matches
            // what is stored, not what the figures would add up to.
            Hash(ref hashCode, TotalGrossTD);
            Hash(ref hashCode, NICGrossTD);
            Hash(ref hashCode, TaxGrossTD);
            Hash(ref hashCode, TotalTaxTD);
            Hash(ref hashCode, StdEarnsTD);
            Hash(ref hashCode, EmployerNICTD);
            Hash(ref hashCode, EmployeeNICTD);
            Hash(ref hashCode, SSPPaidTD);
            Hash(ref hashCode, SSPPaidInPIW);
            Hash(ref hashCode, SMPPaidTD);
            Hash(ref hashCode, SMPWksTD);
            Hash(ref hashCode, PensnEmployerTD);
            Hash(ref hashCode, PensnEmployeeTD);
            Hash(ref hashCode, HolPayTD);
            Hash(ref hashCode, NetPayTD);
            Hash(ref hashCode, SAPPaidTD);
            Hash(ref hashCode, SAPWksTD);
            Hash(ref hashCode, SPPPaidTD);
            Hash(ref hashCode, SPPWksTD);
            Hash(ref hashCode, SPPAWksTD);
            Hash(ref hashCode, EnterPaymentNotes);
            Hash(ref hashCode, SalarySacrificeAmount);
            Hash(ref hashCode, GrossPayForSalarySacrifice);
            Hash(ref hashCode, SalarySacrificeTD);
            // UserID is an int? and takes part in the hash, so the same row data saved under a
            // different UserID hashes differently.
            Hash(ref hashCode, UserID);
            // SalarySacrificeDeductionAmount is the last double? in the sequence and sits just
            // before BACSHashRandomString. A new property goes in matching positions in the
            // declarations, in Clone and in this method.
            Hash(ref hashCode, SalarySacrificeDeductionAmount);
            // BACSHashRandomString is hashed last. Any value stored in it makes the overall hash
            // differ between rows whose other fields match.
            Hash(ref hashCode, BACSHashRandomString);

            // The returned value reflects only the fields listed above. A new property that is not
            // added here leaves rows that differ only in that property with equal hashes.
            return hashCode;
        }

        #region Data

        /// <summary>
        /// PeriodStart, PeriodEnd and ProcessDate are non-nullable. When never set, they read as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public virtual DateTime PeriodStart { get; set; }
        /// <summary>
        /// PeriodEnd is a non-nullable DateTime like PeriodStart. Nothing in this class checks that
        /// it falls on or after PeriodStart.
        /// </summary>
        public virtual DateTime PeriodEnd { get; set; }
        /// <summary>
        /// HistoryRef is free text, and its setter enforces no length or format.
        /// </summary>
        public virtual string HistoryRef { get; set; }
        /// <summary>
        /// ProcessDate is the third non-nullable date. Clone copies it as a value, so the copy and
        /// the source can then be changed independently.
        /// </summary>
        public virtual DateTime ProcessDate { get; set; }
        /// <summary>
        /// The tax period fields are nullable shorts. Null means no value was supplied, which is
        /// distinct from period 0.
        /// </summary>
        public virtual short? TaxWeek { get; set; }
        /// <summary>
        /// TaxMonth, TaxWeek and TaxYearStart are separate short? values, and nothing here keeps
        /// them consistent with one another. A short holds -32768 to 32767, and no narrower range
        /// is enforced.
        /// </summary>
        public virtual short? TaxMonth { get; set; }
        public virtual short? TaxYearStart { get; set; }
        /// <summary>
        /// PaymentMethod and PaymentPeriod are free strings, with no set of allowed values enforced
        /// here.
        /// </summary>
        public virtual string PaymentMethod { get; set; }
        public virtual string PaymentPeriod { get; set; }
        public virtual short? ProcessPeriod { get; set; }
        /// <summary>
        /// Manual8Wks is an int? while the neighbouring NIGross8Wks is a double?. They are separate
        /// properties, and neither is derived from the other in this class.
        /// </summary>
        public virtual int? Manual8Wks { get; set; }
        /// <summary>
        /// Money and week counts throughout are stored as double?. Totals built from them carry
        /// binary floating-point rounding, so comparisons on exact cents need a tolerance or
        /// rounding.
        /// </summary>
        public virtual double? NIGross8Wks { get; set; }
        /// <summary>
        /// NLPostFlag is one of the int? flags, so null, 0 and any other integer are all distinct
        /// stored values.
        /// </summary>
        public virtual int? NLPostFlag { get; set; }
        public virtual DateTime? NLPostDate { get; set; }
        public virtual int? OnHoliday { get; set; }
        public virtual short? HolPrd { get; set; }
        public virtual double? HolBase { get; set; }
        public virtual double? HolPay { get; set; }
        /// <summary>
        /// StartPIWDate and EndPIWDate are independent DateTime? values with other fields declared
        /// between them. No check keeps the start on or before the end, and either can be null
        /// while the other is set.
        /// </summary>
        public virtual DateTime? StartPIWDate { get; set; }
        public virtual double? SSPWks { get; set; }
        public virtual short? SSPBand { get; set; }
        public virtual double? SMPWks { get; set; }
        public virtual double? SMPRecovd { get; set; }
        public virtual double? SMPNICComp { get; set; }
        public virtual double? NICHolRecovd { get; set; }
        public virtual short? RefundFlag { get; set; }
        /// <summary>
        /// ChequeNo is text rather than a number, so leading zeros and any letters in the stored
        /// value are kept exactly as set.
        /// </summary>
        public virtual string ChequeNo { get; set; }
        public virtual double? EmployerPensCur { get; set; }
        public virtual double? EmployerPensHol { get; set; }
        public virtual double? EmployeePensCur { get; set; }
        public virtual double? EmployeePensHol { get; set; }
        /// <summary>
        /// InactiveYear and Leaver are int? values. This class gives no meaning to particular
        /// numbers and passes them through Clone and GetHashCode untouched.
        /// </summary>
        public virtual int? InactiveYear { get; set; }
        public virtual int? Leaver { get; set; }
        public virtual string SCONRef { get; set; }
        public virtual DateTime? EndPIWDate { get; set; }
        public virtual short? WaitDays { get; set; }
        /// <summary>
        /// UpdateVersion is a short?, and nothing in this class increments it, so whatever sets it
        /// must also change it. A short tops out at 32767.
        /// </summary>
        public virtual short? UpdateVersion { get; set; }
        public virtual double? AVCAmountCur { get; set; }
        public virtual double? AVCAmountHol { get; set; }
        public virtual int? Status { get; set; }
        public virtual int? EBankPostFlag { get; set; }
        /// <summary>
        /// TotalHours is a double?, so fractional hours such as 37.5 are held directly.
        /// </summary>
        public virtual double? TotalHours { get; set; }
        public virtual double? TotalPay { get; set; }
        public virtual int? SelForHistReport { get; set; }
        public virtual double? SAPWks { get; set; }
        public virtual double? SAPRecovd { get; set; }
        public virtual double? SAPNICComp { get; set; }
        public virtual double? SPPWks { get; set; }
        public virtual double? SPPAWks { get; set; }
        public virtual double? SPPRecovd { get; set; }
        public virtual double? SPPNICComp { get; set; }
        public virtual int? FinalPayRun { get; set; }
        /// <summary>
        /// Several yes/no style settings in this class are held as int? rather than bool, so any
        /// non-null integer may appear. Code reading them should not assume only 0 and 1.
        /// </summary>
        public virtual int? IncludeOutstandingSxP { get; set; }
        public virtual int? IncludeOutstandingLoans { get; set; }
        public virtual int? IncludeOutstandingHolidayFund { get; set; }
        /// <summary>
        /// The CurrentlyDue week counts are double?, so part weeks such as 2.5 can be stored. No
        /// code here ties them to SMPWks, SAPWks or the other Wks fields.
        /// </summary>
        public virtual double? SMPWeeksCurrentlyDue { get; set; }
        public virtual double? SAPWeeksCurrentlyDue { get; set; }
        public virtual double? SPPWeeksCurrentlyDue { get; set; }
        public virtual double? SPPAWeeksCurrentlyDue { get; set; }
        public virtual string NLPostReference { get; set; }
        /// <summary>
        /// NLBankPostDate is independent of NLPostDate. Both are DateTime?, and either can be set
        /// without the other.
        /// </summary>
        public virtual DateTime? NLBankPostDate { get; set; }
        public virtual string NLBankPostReference { get; set; }
        /// <summary>
        /// TotalGross, GrossForTax and GrossForNIC are separate stored doubles. This class never
        /// sums or compares them, so any relation between them has to be kept by the code that sets
        /// them.
        /// </summary>
        public virtual double? TotalGross { get; set; }
        public virtual double? GrossForTax { get; set; }
        public virtual double? GrossForTaxTD { get; set; }
        public virtual double? GrossForNIC { get; set; }
        public virtual double? FreePayTD { get; set; }
        public virtual double? AddPayTD { get; set; }
        public virtual double? AdjustTaxPayTD { get; set; }
        public virtual double? PreTaxPay { get; set; }
        public virtual double? PreTaxDed { get; set; }
        public virtual double? TaxDueTD { get; set; }
        /// <summary>
        /// TaxDue, TaxPaid and TaxNotCol are three separately stored values, and nothing here
        /// computes one from the others. For example, TaxDue 100 and TaxPaid 80 leave TaxNotCol at
        /// whatever was set, not 20.
        /// </summary>
        public virtual double? TaxDue { get; set; }
        public virtual double? KCodeRegLimit { get; set; }
        public virtual double? TaxPaid { get; set; }
        public virtual double? TaxNotCol { get; set; }
        public virtual double? TaxPaidTD { get; set; }
        public virtual double? PstTaxPay { get; set; }
        public virtual double? PstTaxDed { get; set; }
        public virtual double? CourtOrders { get; set; }
        public virtual double? StdNICEarns { get; set; }
        public virtual double? EmployeeNIC { get; set; }
        public virtual double? EmployeeNICForPayslip { get; set; }
        public virtual double? EmployerNIC { get; set; }
        public virtual double? ConOutNICEarns { get; set; }
        public virtual double? ConOutNICEmployee { get; set; }
        /// <summary>
        /// NetPay1, NetPay2 and RndNetPay are three stored net figures, with CashRndBF and
        /// CashRndCF between them. None is recomputed here, so any link between them lives in the
        /// code that sets them.
        /// </summary>
        public virtual double? NetPay1 { get; set; }
        public virtual double? CashRndBF { get; set; }
        public virtual double? NetPay2 { get; set; }
        public virtual double? CashRndCF { get; set; }
        public virtual double? RndNetPay { get; set; }
        /// <summary>
        /// TaxCode is a string, so codes are stored exactly as given, including case and padding.
        /// </summary>
        public virtual string TaxCode { get; set; }
        public virtual int? Wk1BasisFlag { get; set; }
        public virtual double? SSPPaid { get; set; }
        public virtual double? SMPPaid { get; set; }
        /// <summary>
        /// NICat is a string, as are the DirNICatPrv fields below, while the DirNIContPrv values
        /// are int?.
        /// </summary>
        public virtual string NICat { get; set; }
        public virtual int? ConOutFlag { get; set; }
        public virtual double? NICHolNotConOut { get; set; }
        public virtual double? EmployerRebate { get; set; }
        public virtual double? NICEarnsToLEL { get; set; }
        public virtual double? NICEarnsToET { get; set; }
        public virtual double? NICEarnsToUAP { get; set; }
        public virtual double? NICEarnsToUEL { get; set; }
        public virtual double? EmployeeRebate { get; set; }
        public virtual double? NICEarnsToEeET { get; set; }
        public virtual double? NICEarnsToErET { get; set; }
        public virtual double? TaxCreditsCur { get; set; }
        public virtual double? TaxCreditsHol { get; set; }
        public virtual double? SLRPaymentCur { get; set; }
        public virtual double? SLRPaymentHol { get; set; }
        public virtual double? StdNICEarnsHol { get; set; }
        public virtual double? TaxRefundWithheld { get; set; }
        public virtual double? PaidTaxRefundWithheld { get; set; }
        /// <summary>
        /// EmploymentStatus is a short?, whereas most other status-like fields are int?. Assigning
        /// it from an int needs an explicit cast.
        /// </summary>
        public virtual short? EmploymentStatus { get; set; }
        public virtual double? EmployeeRebatePaid { get; set; }
        public virtual double? TotalAttachCosts { get; set; }
        public virtual double? Pensionable { get; set; }
        public virtual double? HolidayFundTD { get; set; }
        public virtual double? HolidayFundPaid { get; set; }
        public virtual double? HolidayFundAccrued { get; set; }
        /// <summary>
        /// HolidaySchemeRef is an int? reference held by value. No lookup or check against any
        /// scheme is made here.
        /// </summary>
        public virtual int? HolidaySchemeRef { get; set; }
        public virtual double? HolidayFundPaidHol { get; set; }
        public virtual double? HolidayFundAccruedHol { get; set; }
        public virtual double? PrimaryRebate { get; set; }
        public virtual double? SecondaryRebate { get; set; }
        /// <summary>
        /// The Cur director fields come before the three Prv groups and hold the same EE, ER and
        /// rebate values. Unlike the Prv groups, they have no category, contribution flag or
        /// earnings adjustment field of their own.
        /// </summary>
        public virtual double? DirEENICCur { get; set; }
        public virtual double? DirERNICCur { get; set; }
        public virtual double? DirERRebateCur { get; set; }
        public virtual double? DirEERebateCur { get; set; }
        /// <summary>
        /// Each of the three Prv groups holds the same set of director fields: category,
        /// contribution flag, employee and employer NIC, rebates and earnings adjustment. A field
        /// added to one group needs adding to the other two and to Clone and GetHashCode.
        /// </summary>
        public virtual string DirNICatPrv1 { get; set; }
        public virtual int? DirNIContPrv1 { get; set; }
        public virtual double? DirEENICPrv1 { get; set; }
        public virtual double? DirERNICPrv1 { get; set; }
        public virtual double? DirERRebatePrv1 { get; set; }
        public virtual double? DirEERebatePrv1 { get; set; }
        public virtual double? DirEarnsAdjPrv1 { get; set; }
        /// <summary>
        /// DirNICatPrv2 starts the second group, laid out in the same order as the first.
        /// </summary>
        public virtual string DirNICatPrv2 { get; set; }
        public virtual int? DirNIContPrv2 { get; set; }
        public virtual double? DirEENICPrv2 { get; set; }
        public virtual double? DirERNICPrv2 { get; set; }
        public virtual double? DirERRebatePrv2 { get; set; }
        public virtual double? DirEERebatePrv2 { get; set; }
        public virtual double? DirEarnsAdjPrv2 { get; set; }
        public virtual string DirNICatPrv3 { get; set; }
        public virtual int? DirNIContPrv3 { get; set; }
        public virtual double? DirEENICPrv3 { get; set; }
        public virtual double? DirERNICPrv3 { get; set; }
        public virtual double? DirERRebatePrv3 { get; set; }
        public virtual double? DirEERebatePrv3 { get; set; }
        public virtual double? DirEarnsAdjPrv3 { get; set; }
        public virtual double? RndNetPaySecAcc { get; set; }
        public virtual int? ManualNI { get; set; }
        public virtual double? NetForGrossCur { get; set; }
        public virtual double? NetForGrossHol { get; set; }
        /// <summary>
        /// PayByNet is an int? flag. In this class its value does not switch the net-for-gross
        /// amounts below it on or off; they are stored independently.
        /// </summary>
        public virtual int? PayByNet { get; set; }
        public virtual double? TaxCostOfNetPay { get; set; }
        public virtual double? NICostOfNetPay { get; set; }
        /// <summary>
        /// CostOfNetPay is stored separately from TaxCostOfNetPay and NICostOfNetPay, and no code
        /// here makes it their sum. Setting those two to 10 and 5 leaves CostOfNetPay at whatever
        /// was set, not 15.
        /// </summary>
        public virtual double? CostOfNetPay { get; set; }
        public virtual double? TotalLoansPaid { get; set; }
        public virtual double? TotalLoansPaidHol { get; set; }
        public virtual double? SAPPaid { get; set; }
        public virtual double? SPPPaid { get; set; }
        public virtual double? HolidayFundPaidByEmployer { get; set; }
        /// <summary>
        /// Surname, Forename and Title are plain strings. Clone and GetHashCode treat null, empty
        /// and whitespace as three distinct values.
        /// </summary>
        public virtual string Surname { get; set; }
        public virtual string Forename { get; set; }
        public virtual string Title { get; set; }
        public virtual string TitleAndName { get; set; }
        /// <summary>
        /// The address is spread over five free-text lines plus Postcode. Unused lines can be null
        /// or empty, and Clone carries either through as it is.
        /// </summary>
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
        /// <summary>
        /// NINumber and WorksNumber are strings with no format check, so spacing and case are
        /// stored exactly as set.
        /// </summary>
        public virtual string NINumber { get; set; }
        public virtual string WorksNumber { get; set; }
        public virtual int? DirectorStatus { get; set; }
        public virtual int? Sensitivity { get; set; }
        /// <summary>
        /// DateDirshipBegan is a DateTime?, so a row with no date reads null. DirectorStatus just
        /// above is an int? set independently of it.
        /// </summary>
        public virtual DateTime? DateDirshipBegan { get; set; }
        public virtual int? PayStatus { get; set; }
        public virtual int? UseAttachTables { get; set; }
        /// <summary>
        /// DepartmentReference is a non-nullable int, unlike most fields. An unset row reads 0
        /// here, not null, while the related DeptReference string stays null.
        /// </summary>
        public virtual int DepartmentReference { get; set; }
        public virtual string DeptReference { get; set; }
        public virtual string DepartmentName { get; set; }
        /// <summary>
        /// CCRef is non-nullable like DepartmentReference, so 0 is what an unset cost-centre
        /// reference looks like. CCReference and CCName are separate strings and can disagree with
        /// it.
        /// </summary>
        public virtual int CCRef { get; set; }
        public virtual string CCReference { get; set; }
        public virtual string CCName { get; set; }
        public virtual int? ManualNICFlag { get; set; }
        public virtual int? ManualSSPFlag { get; set; }
        public virtual int? ManualSMPFlag { get; set; }
        /// <summary>
        /// HolidaysTaken, EmployeeEntitlement and HolDayBF are independent doubles, and no
        /// remaining balance is derived from them here.
        /// </summary>
        public virtual double? HolidaysTaken { get; set; }
        public virtual double? EmployeeEntitlement { get; set; }
        public virtual double? HolDayBF { get; set; }
        public virtual string PayslipComment { get; set; }
        /// <summary>
        /// SLFromDate and SLToDate bound a range only by convention. Either may be null, and no
        /// ordering is checked.
        /// </summary>
        public virtual DateTime? SLFromDate { get; set; }
        public virtual DateTime? SLToDate { get; set; }
        public virtual int? SLPriority { get; set; }
        public virtual double? SLProtEarns { get; set; }
        /// <summary>
        /// Bank details are strings, so a sort code keeps whatever separators it was given and an
        /// account number keeps its leading zeros.
        /// </summary>
        public virtual string SortCode { get; set; }
        public virtual string BankAcctNumber { get; set; }
        public virtual string BankAcctName { get; set; }
        public virtual string BldSocNumber { get; set; }
        /// <summary>
        /// The second account repeats the first account's four fields in the same order, so the two
        /// can be compared field by field.
        /// </summary>
        public virtual string SecondSortCode { get; set; }
        public virtual string SecondBankAcctNumber { get; set; }
        public virtual string SecondBankAcctName { get; set; }
        public virtual string SecondBldSocNumber { get; set; }
        public virtual string BACSReference { get; set; }
        public virtual int? ManualSAPFlag { get; set; }
        public virtual int? ManualSPPFlag { get; set; }
        /// <summary>
        /// HolUnitsRemain and HolUnitsTaken are stored separately, and taking units does not reduce
        /// the remaining figure in this class. Raising HolUnitsTaken from 2 to 3 leaves
        /// HolUnitsRemain unchanged.
        /// </summary>
        public virtual double? HolUnitsRemain { get; set; }
        public virtual double? HolUnitsTaken { get; set; }
        public virtual int? HolEntitlementPeriod { get; set; }
        /// <summary>
        /// P45Gross and P45Tax are stored beside the year-to-date totals, but no code here adds
        /// them into those totals.
        /// </summary>
        public virtual double? P45Gross { get; set; }
        public virtual double? P45Tax { get; set; }
        /// <summary>
        /// The year-to-date totals are stored values that are copied and hashed as they stand.
        /// Nothing in this class recomputes them from the per-period figures, so they must be set
        /// alongside those figures.
        /// </summary>
        public virtual double? TotalGrossTD { get; set; }
        public virtual double? NICGrossTD { get; set; }
        public virtual double? TaxGrossTD { get; set; }
        public virtual double? TotalTaxTD { get; set; }
        public virtual double? StdEarnsTD { get; set; }
        public virtual double? EmployerNICTD { get; set; }
        public virtual double? EmployeeNICTD { get; set; }
        public virtual double? SSPPaidTD { get; set; }
        /// <summary>
        /// SSPPaidInPIW sits among the TD totals but is a separate stored value. It is not derived
        /// from SSPPaidTD or SSPPaid here.
        /// </summary>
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
        public virtual double? SPPWksTD { get; set; }
        public virtual double? SPPAWksTD { get; set; }
        /// <summary>
        /// EnterPaymentNotes is free text. Like the other strings, Clone passes it on by reference,
        /// and since strings are immutable, neither instance can change the other's value through
        /// it.
        /// </summary>
        public virtual string EnterPaymentNotes { get; set; }
        /// <summary>
        /// SalarySacrificeAmount, GrossPayForSalarySacrifice, SalarySacrificeTD and
        /// SalarySacrificeDeductionAmount are four independent doubles, and none is computed from
        /// another here.
        /// </summary>
        public virtual double? SalarySacrificeAmount { get; set; }
        public virtual double? GrossPayForSalarySacrifice { get; set; }
        public virtual double? SalarySacrificeTD { get; set; }
        /// <summary>
        /// UserID is an int? stored with the row, and this class does not check it against any list
        /// of users.
        /// </summary>
        public virtual int? UserID { get; set; }
        public virtual double? SalarySacrificeDeductionAmount { get; set; }
        /// <summary>
        /// This string is copied and hashed like the other text fields. A null value is carried
        /// through Clone as null.
        /// </summary>
        public virtual string BACSHashRandomString { get; set; }

        #endregion Data
    }
}
