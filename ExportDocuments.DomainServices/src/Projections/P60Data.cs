/*
 * Holds one set of P60 figures as flat, mostly nullable properties. Dates are split into separate
 * day, month and year shorts, and many values are repeated in numbered slots. It is a projection
 * over P60DataEntity, created with an IState that it keeps and passes on to copies. Clone and
 * GetHashCode each walk the full property list by hand, so a property added to the class must be
 * added to both; otherwise copies will drop it and the hash will ignore it.
 */
namespace ExportDocuments.DomainServices.Projections
{
    using System;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;

    public class P60Data : BaseProjectedDomainEntity<P60DataIdentifier>
    {
        /// <summary>
        /// The state is handed to the base class, and Clone passes the same State on, so a copy
        /// shares it with its source.
        /// </summary>
        public P60Data(IState state) : base(state)
        {
        }

        /// <summary>
        /// Names P60DataEntity as the entity type behind this projection.
        /// </summary>
        public override Type EntityType
        {
            get
            {
                return typeof(P60DataEntity);
            }
        }

        /// <summary>
        /// DOBDay, DOBMonth and DOBYear are three independent nullable parts, so nothing here
        /// rejects a partly filled or impossible date such as day 31 with month 2.
        /// </summary>
        public short? DOBDay { get; set; }
        public short? DOBMonth { get; set; }
        public short? DOBYear { get; set; }
        /// <summary>
        /// The numbered properties come in groups of four, slots 1 to 4. Nothing in this class
        /// links slot n of one group to slot n of another, and Clone and GetHashCode treat each
        /// slot separately.
        /// </summary>
        public double? EmpContrib1 { get; set; }
        public double? EmpContrib2 { get; set; }
        public double? EmpContrib3 { get; set; }
        public double? EmpContrib4 { get; set; }
        public double? EmpContribContractOut1 { get; set; }
        public double? EmpContribContractOut2 { get; set; }
        public double? EmpContribContractOut3 { get; set; }
        public double? EmpContribContractOut4 { get; set; }
        /// <summary>
        /// EmpEarnContractOut and EmpContribContractOut are groups separate from EmpEarnings and
        /// EmpContrib; no value here is computed from another.
        /// </summary>
        public double? EmpEarnContractOut1 { get; set; }
        public double? EmpEarnContractOut2 { get; set; }
        public double? EmpEarnContractOut3 { get; set; }
        public double? EmpEarnContractOut4 { get; set; }
        public double? EmpEarnings1 { get; set; }
        public double? EmpEarnings2 { get; set; }
        public double? EmpEarnings3 { get; set; }
        public double? EmpEarnings4 { get; set; }
        public double? EmpEarnsToET1 { get; set; }
        public double? EmpEarnsToET2 { get; set; }
        public double? EmpEarnsToET3 { get; set; }
        public double? EmpEarnsToET4 { get; set; }
        public double? EmpEarnsToLEL1 { get; set; }
        public double? EmpEarnsToLEL2 { get; set; }
        public double? EmpEarnsToLEL3 { get; set; }
        public double? EmpEarnsToLEL4 { get; set; }
        public double? EmpEarnsToUAP1 { get; set; }
        public double? EmpEarnsToUAP2 { get; set; }
        public double? EmpEarnsToUAP3 { get; set; }
        public double? EmpEarnsToUAP4 { get; set; }
        public double? EmpEarnsToUEL1 { get; set; }
        public double? EmpEarnsToUEL2 { get; set; }
        public double? EmpEarnsToUEL3 { get; set; }
        public double? EmpEarnsToUEL4 { get; set; }
        /// <summary>
        /// Text fields are plain strings with no length or format checks; null and empty are both
        /// kept exactly as given.
        /// </summary>
        public string Forename1 { get; set; }
        public string Forename2 { get; set; }
        public string Gender { get; set; }
        public string Initials { get; set; }
        /// <summary>
        /// LeaveDate is split into day, month and year like the other dates here, each part
        /// nullable on its own.
        /// </summary>
        public short? LeaveDateDay { get; set; }
        public short? LeaveDateMonth { get; set; }
        public short? LeaveDateYear { get; set; }
        /// <summary>
        /// LeavePrevEmploymentDate follows the same day, month and year split.
        /// </summary>
        public short? LeavePrevEmploymentDateDay { get; set; }
        public short? LeavePrevEmploymentDateMonth { get; set; }
        public short? LeavePrevEmploymentDateYear { get; set; }
        /// <summary>
        /// NICat and SCONRef are string groups of four, copied and hashed slot by slot like the
        /// numeric groups.
        /// </summary>
        public string NICat1 { get; set; }
        public string NICat2 { get; set; }
        public string NICat3 { get; set; }
        public string NICat4 { get; set; }
        /// <summary>
        /// Unlike the other numbered groups, NINumber runs to five slots.
        /// </summary>
        public string NINumber1 { get; set; }
        public string NINumber2 { get; set; }
        public string NINumber3 { get; set; }
        public string NINumber4 { get; set; }
        public string NINumber5 { get; set; }
        /// <summary>
        /// P45LastTaxMonth and P45LastTaxWeek are strings, not numbers, so any parsing is left to
        /// the code that reads them.
        /// </summary>
        public string P45LastTaxMonth { get; set; }
        public string P45LastTaxWeek { get; set; }
        public string P45PrevEmploymentWk1BasisX { get; set; }
        /// <summary>
        /// As a nullable bool, null is a third state distinct from false, and Clone and GetHashCode
        /// use whichever of the three is held.
        /// </summary>
        public bool? P45StudentLoanContinue { get; set; }
        public string P45Wk1BasisX { get; set; }
        /// <summary>
        /// P45Tax and P45Gross are doubles, unlike the string P45 period fields above.
        /// </summary>
        public double? P45Tax { get; set; }
        public double? P45Gross { get; set; }
        public string SCONRef1 { get; set; }
        public string SCONRef2 { get; set; }
        public string SCONRef3 { get; set; }
        public string SCONRef4 { get; set; }
        /// <summary>
        /// The TD-suffixed amounts are nullable doubles; Clone copies a null as null rather than
        /// turning it into 0.
        /// </summary>
        public double? SLRPaidTD { get; set; }
        public double? PGLRPaidTD { get; set; }
        public double? SMPPaidTD { get; set; }
        public double? SAPPaidTD { get; set; }
        public double? SPPPaidTD { get; set; }
        public double? ShPPPaidTD { get; set; }
        public double? SPBPPaidTD { get; set; }
        public double? SNCPPaidTD { get; set; }
        /// <summary>
        /// SSPPaid has no TD suffix but is stored, copied and hashed like the amounts around it.
        /// </summary>
        public double? SSPPaid { get; set; }
        /// <summary>
        /// StartDate uses the same split-date pattern as DOB and LeaveDate.
        /// </summary>
        public short? StartDateDay { get; set; }
        public short? StartDateMonth { get; set; }
        public short? StartDateYear { get; set; }
        public string Surname { get; set; }
        public string TaxCode { get; set; }
        public double? TaxGrossTD { get; set; }
        /// <summary>
        /// TaxRefund is a string even though it sits among numeric tax totals.
        /// </summary>
        public string TaxRefund { get; set; }
        /// <summary>
        /// TotalContrib1 to 4 sit beside the EmpContrib group, but no code here derives totals from
        /// other fields; each is stored as given.
        /// </summary>
        public double? TotalContrib1 { get; set; }
        public double? TotalContrib2 { get; set; }
        public double? TotalContrib3 { get; set; }
        public double? TotalContrib4 { get; set; }
        public double? TotalTaxTD { get; set; }
        /// <summary>
        /// Week53 is a string, not a bool, so it holds whatever text the source stores.
        /// </summary>
        public string Week53 { get; set; }
        public string WorksNumber { get; set; }
        /// <summary>
        /// YearEnd and YearStart are shorts, and nothing here checks that YearStart comes before
        /// YearEnd.
        /// </summary>
        public short? YearEnd { get; set; }
        public short? YearStart { get; set; }

        /// <summary>
        /// Builds a new P60Data with the same State and copies each declared property. Every value
        /// is a nullable struct or a string, so the copy can be changed without altering the
        /// source. Anything held in the base class apart from State, such as an identifier, is left
        /// as the constructor sets it.
        /// </summary>
        public override object Clone()
        {
            return new P60Data(State)
            {
                DOBDay = DOBDay,
                DOBMonth = DOBMonth,
                DOBYear = DOBYear,
                EmpContrib1 = EmpContrib1,
                EmpContrib2 = EmpContrib2,
                EmpContrib3 = EmpContrib3,
                EmpContrib4 = EmpContrib4,
                EmpContribContractOut1 = EmpContribContractOut1,
                EmpContribContractOut2 = EmpContribContractOut2,
                EmpContribContractOut3 = EmpContribContractOut3,
                EmpContribContractOut4 = EmpContribContractOut4,
                EmpEarnContractOut1 = EmpEarnContractOut1,
                EmpEarnContractOut2 = EmpEarnContractOut2,
                EmpEarnContractOut3 = EmpEarnContractOut3,
                EmpEarnContractOut4 = EmpEarnContractOut4,
                EmpEarnings1 = EmpEarnings1,
                EmpEarnings2 = EmpEarnings2,
                EmpEarnings3 = EmpEarnings3,
                EmpEarnings4 = EmpEarnings4,
                EmpEarnsToET1 = EmpEarnsToET1,
                EmpEarnsToET2 = EmpEarnsToET2,
                EmpEarnsToET3 = EmpEarnsToET3,
                EmpEarnsToET4 = EmpEarnsToET4,
                EmpEarnsToLEL1 = EmpEarnsToLEL1,
                EmpEarnsToLEL2 = EmpEarnsToLEL2,
                EmpEarnsToLEL3 = EmpEarnsToLEL3,
                EmpEarnsToLEL4 = EmpEarnsToLEL4,
                EmpEarnsToUAP1 = EmpEarnsToUAP1,
                EmpEarnsToUAP2 = EmpEarnsToUAP2,
                EmpEarnsToUAP3 = EmpEarnsToUAP3,
                EmpEarnsToUAP4 = EmpEarnsToUAP4,
                EmpEarnsToUEL1 = EmpEarnsToUEL1,
                EmpEarnsToUEL2 = EmpEarnsToUEL2,
                EmpEarnsToUEL3 = EmpEarnsToUEL3,
                EmpEarnsToUEL4 = EmpEarnsToUEL4,
                Forename1 = Forename1,
                Forename2 = Forename2,
                Gender = Gender,
                Initials = Initials,
                LeaveDateDay = LeaveDateDay,
                LeaveDateMonth = LeaveDateMonth,
                LeaveDateYear = LeaveDateYear,
                LeavePrevEmploymentDateDay = LeavePrevEmploymentDateDay,
                LeavePrevEmploymentDateMonth = LeavePrevEmploymentDateMonth,
                LeavePrevEmploymentDateYear = LeavePrevEmploymentDateYear,
                NICat1 = NICat1,
                NICat2 = NICat2,
                NICat3 = NICat3,
                NICat4 = NICat4,
                NINumber1 = NINumber1,
                NINumber2 = NINumber2,
                NINumber3 = NINumber3,
                NINumber4 = NINumber4,
                NINumber5 = NINumber5,
                P45LastTaxMonth = P45LastTaxMonth,
                P45LastTaxWeek = P45LastTaxWeek,
                P45PrevEmploymentWk1BasisX = P45PrevEmploymentWk1BasisX,
                P45StudentLoanContinue = P45StudentLoanContinue,
                P45Wk1BasisX = P45Wk1BasisX,
                P45Tax = P45Tax,
                P45Gross = P45Gross,
                SCONRef1 = SCONRef1,
                SCONRef2 = SCONRef2,
                SCONRef3 = SCONRef3,
                SCONRef4 = SCONRef4,
                SLRPaidTD = SLRPaidTD,
                PGLRPaidTD = PGLRPaidTD,
                SMPPaidTD = SMPPaidTD,
                SAPPaidTD = SAPPaidTD,
                SPPPaidTD = SPPPaidTD,
                ShPPPaidTD = ShPPPaidTD,
                SPBPPaidTD = SPBPPaidTD,
                SNCPPaidTD = SNCPPaidTD,
                SSPPaid = SSPPaid,
                StartDateDay = StartDateDay,
                StartDateMonth = StartDateMonth,
                StartDateYear = StartDateYear,
                Surname = Surname,
                TaxCode = TaxCode,
                TaxGrossTD = TaxGrossTD,
                TaxRefund = TaxRefund,
                TotalContrib1 = TotalContrib1,
                TotalContrib2 = TotalContrib2,
                TotalContrib3 = TotalContrib3,
                TotalContrib4 = TotalContrib4,
                TotalTaxTD = TotalTaxTD,
                Week53 = Week53,
                WorksNumber = WorksNumber,
                YearEnd = YearEnd,
                YearStart = YearStart
            };
        }

        public override int GetHashCode()
        {
            // Starts from 37 and lets each Hash call update the running value by ref. Every
            // property Clone copies is also hashed, so a fresh clone hashes to the same value as
            // its source.
            var hash = 37;

            // There is one call per property, 90 in all, matching the 90 declared above; how nulls
            // are folded in is up to the base Hash helper.
            Hash(ref hash, DOBDay);
            Hash(ref hash, DOBMonth);
            Hash(ref hash, DOBYear);
            Hash(ref hash, EmpContrib1);
            Hash(ref hash, EmpContrib2);
            Hash(ref hash, EmpContrib3);
            Hash(ref hash, EmpContrib4);
            Hash(ref hash, EmpContribContractOut1);
            Hash(ref hash, EmpContribContractOut2);
            Hash(ref hash, EmpContribContractOut3);
            Hash(ref hash, EmpContribContractOut4);
            Hash(ref hash, EmpEarnContractOut1);
            Hash(ref hash, EmpEarnContractOut2);
            Hash(ref hash, EmpEarnContractOut3);
            Hash(ref hash, EmpEarnContractOut4);
            Hash(ref hash, EmpEarnings1);
            Hash(ref hash, EmpEarnings2);
            Hash(ref hash, EmpEarnings3);
            Hash(ref hash, EmpEarnings4);
            Hash(ref hash, EmpEarnsToET1);
            Hash(ref hash, EmpEarnsToET2);
            Hash(ref hash, EmpEarnsToET3);
            Hash(ref hash, EmpEarnsToET4);
            Hash(ref hash, EmpEarnsToLEL1);
            Hash(ref hash, EmpEarnsToLEL2);
            Hash(ref hash, EmpEarnsToLEL3);
            Hash(ref hash, EmpEarnsToLEL4);
            Hash(ref hash, EmpEarnsToUAP1);
            Hash(ref hash, EmpEarnsToUAP2);
            Hash(ref hash, EmpEarnsToUAP3);
            Hash(ref hash, EmpEarnsToUAP4);
            Hash(ref hash, EmpEarnsToUEL1);
            Hash(ref hash, EmpEarnsToUEL2);
            Hash(ref hash, EmpEarnsToUEL3);
            Hash(ref hash, EmpEarnsToUEL4);
            Hash(ref hash, Forename1);
            Hash(ref hash, Forename2);
            Hash(ref hash, Gender);
            Hash(ref hash, Initials);
            Hash(ref hash, LeaveDateDay);
            Hash(ref hash, LeaveDateMonth);
            Hash(ref hash, LeaveDateYear);
            Hash(ref hash, LeavePrevEmploymentDateDay);
            Hash(ref hash, LeavePrevEmploymentDateMonth);
            Hash(ref hash, LeavePrevEmploymentDateYear);
            Hash(ref hash, NICat1);
            Hash(ref hash, NICat2);
            Hash(ref hash, NICat3);
            Hash(ref hash, NICat4);
            Hash(ref hash, NINumber1);
            Hash(ref hash, NINumber2);
            Hash(ref hash, NINumber3);
            Hash(ref hash, NINumber4);
            Hash(ref hash, NINumber5);
            Hash(ref hash, P45LastTaxMonth);
            Hash(ref hash, P45LastTaxWeek);
            Hash(ref hash, P45PrevEmploymentWk1BasisX);
            Hash(ref hash, P45StudentLoanContinue);
            Hash(ref hash, P45Wk1BasisX);
            Hash(ref hash, P45Tax);
            Hash(ref hash, P45Gross);
            Hash(ref hash, SCONRef1);
            Hash(ref hash, SCONRef2);
            Hash(ref hash, SCONRef3);
            Hash(ref hash, SCONRef4);
            Hash(ref hash, SLRPaidTD);
            Hash(ref hash, PGLRPaidTD);
            Hash(ref hash, SMPPaidTD);
            Hash(ref hash, SAPPaidTD);
            Hash(ref hash, SPPPaidTD);
            Hash(ref hash, ShPPPaidTD);
            Hash(ref hash, SPBPPaidTD);
            Hash(ref hash, SSPPaid);
            Hash(ref hash, SNCPPaidTD);
            Hash(ref hash, StartDateDay);
            Hash(ref hash, StartDateMonth);
            Hash(ref hash, StartDateYear);
            Hash(ref hash, Surname);
            Hash(ref hash, TaxCode);
            Hash(ref hash, TaxGrossTD);
            Hash(ref hash, TaxRefund);
            Hash(ref hash, TotalContrib1);
            Hash(ref hash, TotalContrib2);
            Hash(ref hash, TotalContrib3);
            Hash(ref hash, TotalContrib4);
            Hash(ref hash, TotalTaxTD);
            Hash(ref hash, Week53);
            Hash(ref hash, WorksNumber);
            Hash(ref hash, YearEnd);
            Hash(ref hash, YearStart);

            // The result depends only on the property values hashed above, not on State or the
            // identifier.
            return hash;
        }
    }
}
