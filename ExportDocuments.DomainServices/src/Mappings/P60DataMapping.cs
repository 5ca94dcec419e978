/*
 * Moves year-end certificate figures between a P60DataEntity and a P60Data view. ToProjection
 * supplies an expression that builds the view with the given state and copies UID plus 89 other
 * fields. FromProjection copies those same 89 fields back onto the entity passed by reference, in
 * the same order, and never touches UID. Because the two methods list the fields separately, a
 * field added to the entity needs an entry in both, or it is read but never saved, or saved but
 * never read.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System.Linq.Expressions;
using System;

namespace ExportDocuments.DomainServices.Mappings
{
    /// <summary>
    /// Read-only, field-for-field copy of the year-end certificate data. Nothing is computed or
    /// converted here.
    /// </summary>
    public class P60DataMapping : BaseProjectionMapping<P60DataEntity, P60Data>
    {
        /// <summary>
        /// The body holds only member reads inside one object initialiser, and the captured state
        /// argument is passed to the constructor of every P60Data built from the expression.
        /// </summary>
        public override Expression<Func<P60DataEntity, P60Data>> ToProjection(IState state)
        {
            // Dates are held as separate day, month and year fields and are copied without being
            // combined or validated. Suffixes 1 to 4 are parallel slots, so EmpEarnings2, NICat2,
            // TotalContrib2 and the other slot 2 fields belong to the same entry. NINumber runs to
            // 5, so its slots do not line up one-to-one with the others. A new slot field must be
            // added here by hand, or it will be absent from the view. Names ending in TD are
            // copied as they are, with no totalling here.
            return domainEntity => new P60Data(state)
            {
                UID = domainEntity.UID,
                DOBDay  = domainEntity.DOBDay,
                DOBMonth = domainEntity.DOBMonth,
                DOBYear  = domainEntity.DOBYear,
                EmpContrib1  = domainEntity.EmpContrib1,
                EmpContrib2  = domainEntity.EmpContrib2,
                EmpContrib3  = domainEntity.EmpContrib3,
                EmpContrib4  = domainEntity.EmpContrib4,
                EmpContribContractOut1  = domainEntity.EmpContribContractOut1,
                EmpContribContractOut2  = domainEntity.EmpContribContractOut2,
                EmpContribContractOut3  = domainEntity.EmpContribContractOut3,
                EmpContribContractOut4  = domainEntity.EmpContribContractOut4,
                EmpEarnContractOut1  = domainEntity.EmpEarnContractOut1,
                EmpEarnContractOut2  = domainEntity.EmpEarnContractOut2,
                EmpEarnContractOut3  = domainEntity.EmpEarnContractOut3,
                EmpEarnContractOut4  = domainEntity.EmpEarnContractOut4,
                EmpEarnings1  = domainEntity.EmpEarnings1,
                EmpEarnings2  = domainEntity.EmpEarnings2,
                EmpEarnings3  = domainEntity.EmpEarnings3,
                EmpEarnings4  = domainEntity.EmpEarnings4,
                EmpEarnsToET1  = domainEntity.EmpEarnsToET1,
                EmpEarnsToET2  = domainEntity.EmpEarnsToET2,
                EmpEarnsToET3  = domainEntity.EmpEarnsToET3,
                EmpEarnsToET4  = domainEntity.EmpEarnsToET4,
                EmpEarnsToLEL1  = domainEntity.EmpEarnsToLEL1,
                EmpEarnsToLEL2  = domainEntity.EmpEarnsToLEL2,
                EmpEarnsToLEL3  = domainEntity.EmpEarnsToLEL3,
                EmpEarnsToLEL4  = domainEntity.EmpEarnsToLEL4,
                EmpEarnsToUAP1  = domainEntity.EmpEarnsToUAP1,
                EmpEarnsToUAP2  = domainEntity.EmpEarnsToUAP2,
                EmpEarnsToUAP3  = domainEntity.EmpEarnsToUAP3,
                EmpEarnsToUAP4  = domainEntity.EmpEarnsToUAP4,
                EmpEarnsToUEL1  = domainEntity.EmpEarnsToUEL1,
                EmpEarnsToUEL2  = domainEntity.EmpEarnsToUEL2,
                EmpEarnsToUEL3  = domainEntity.EmpEarnsToUEL3,
                EmpEarnsToUEL4  = domainEntity.EmpEarnsToUEL4,
                Forename1  = domainEntity.Forename1,
                Forename2  = domainEntity.Forename2,
                Gender  = domainEntity.Gender,
                Initials  = domainEntity.Initials,
                LeaveDateDay  = domainEntity.LeaveDateDay,
                LeaveDateMonth  = domainEntity.LeaveDateMonth,
                LeaveDateYear  = domainEntity.LeaveDateYear,
                LeavePrevEmploymentDateDay  = domainEntity.LeavePrevEmploymentDateDay,
                LeavePrevEmploymentDateMonth  = domainEntity.LeavePrevEmploymentDateMonth,
                LeavePrevEmploymentDateYear  = domainEntity.LeavePrevEmploymentDateYear,
                NICat1  = domainEntity.NICat1,
                NICat2  = domainEntity.NICat2,
                NICat3  = domainEntity.NICat3,
                NICat4  = domainEntity.NICat4,
                NINumber1  = domainEntity.NINumber1,
                NINumber2  = domainEntity.NINumber2,
                NINumber3  = domainEntity.NINumber3,
                NINumber4  = domainEntity.NINumber4,
                NINumber5  = domainEntity.NINumber5,
                P45LastTaxMonth  = domainEntity.P45LastTaxMonth,
                P45LastTaxWeek  = domainEntity.P45LastTaxWeek,
                P45PrevEmploymentWk1BasisX  = domainEntity.P45PrevEmploymentWk1BasisX,
                P45StudentLoanContinue  = domainEntity.P45StudentLoanContinue,
                P45Wk1BasisX  = domainEntity.P45Wk1BasisX,
                P45Tax  = domainEntity.P45Tax,
                P45Gross  = domainEntity.P45Gross,
                SCONRef1  = domainEntity.SCONRef1,
                SCONRef2  = domainEntity.SCONRef2,
                SCONRef3  = domainEntity.SCONRef3,
                SCONRef4  = domainEntity.SCONRef4,
                SLRPaidTD = domainEntity.SLRPaidTD,
                PGLRPaidTD = domainEntity.PGLRPaidTD,
                SMPPaidTD = domainEntity.SMPPaidTD,
                SAPPaidTD = domainEntity.SAPPaidTD,
                SPPPaidTD = domainEntity.SPPPaidTD,
                ShPPPaidTD = domainEntity.ShPPPaidTD,
                SPBPPaidTD = domainEntity.SPBPPaidTD,
                SNCPPaidTD = domainEntity.SNCPPaidTD,
                SSPPaid  = domainEntity.SSPPaid,
                StartDateDay  = domainEntity.StartDateDay,
                StartDateMonth  = domainEntity.StartDateMonth,
                StartDateYear  = domainEntity.StartDateYear,
                Surname  = domainEntity.Surname,
                TaxCode  = domainEntity.TaxCode,
                TaxGrossTD  = domainEntity.TaxGrossTD,
                TaxRefund  = domainEntity.TaxRefund,
                TotalContrib1  = domainEntity.TotalContrib1,
                TotalContrib2  = domainEntity.TotalContrib2,
                TotalContrib3  = domainEntity.TotalContrib3,
                TotalContrib4  = domainEntity.TotalContrib4,
                TotalTaxTD  = domainEntity.TotalTaxTD,
                Week53  = domainEntity.Week53,
                WorksNumber  = domainEntity.WorksNumber,
                YearEnd  = domainEntity.YearEnd,
                YearStart = domainEntity.YearStart
            };
        }

        /// <summary>
        /// Writes the projected figures back onto the P60 row, field for field; the identity stays as stored.
        /// </summary>
        public override void FromProjection(P60Data projectedEntity, ref P60DataEntity domainEntity)
        {
            // Each assignment overwrites unconditionally. Unlike the mappings here that use ?? to
            // keep the stored value, a null in any nullable view field replaces what the entity
            // held. The assignments do not depend on each other, so their order has no effect on
            // the result.
            domainEntity.DOBDay = projectedEntity.DOBDay;
            domainEntity.DOBMonth = projectedEntity.DOBMonth;
            domainEntity.DOBYear = projectedEntity.DOBYear;
            // Slot fields are written one family at a time: all four EmpContrib, then all four
            // EmpContribContractOut, and so on. One slot's entry is therefore spread across
            // several families. Writing slot 2 of one family without the others would leave that
            // entry mixed between old and new values.
            domainEntity.EmpContrib1 = projectedEntity.EmpContrib1;
            domainEntity.EmpContrib2 = projectedEntity.EmpContrib2;
            domainEntity.EmpContrib3 = projectedEntity.EmpContrib3;
            domainEntity.EmpContrib4 = projectedEntity.EmpContrib4;
            domainEntity.EmpContribContractOut1 = projectedEntity.EmpContribContractOut1;
            domainEntity.EmpContribContractOut2 = projectedEntity.EmpContribContractOut2;
            domainEntity.EmpContribContractOut3 = projectedEntity.EmpContribContractOut3;
            domainEntity.EmpContribContractOut4 = projectedEntity.EmpContribContractOut4;
            domainEntity.EmpEarnContractOut1 = projectedEntity.EmpEarnContractOut1;
            domainEntity.EmpEarnContractOut2 = projectedEntity.EmpEarnContractOut2;
            domainEntity.EmpEarnContractOut3 = projectedEntity.EmpEarnContractOut3;
            domainEntity.EmpEarnContractOut4 = projectedEntity.EmpEarnContractOut4;
            // EmpEarnings and the EmpEarnsTo families that follow are stored exactly as given,
            // with no check that values in the same slot agree with each other.
            domainEntity.EmpEarnings1 = projectedEntity.EmpEarnings1;
            domainEntity.EmpEarnings2 = projectedEntity.EmpEarnings2;
            domainEntity.EmpEarnings3 = projectedEntity.EmpEarnings3;
            domainEntity.EmpEarnings4 = projectedEntity.EmpEarnings4;
            domainEntity.EmpEarnsToET1 = projectedEntity.EmpEarnsToET1;
            domainEntity.EmpEarnsToET2 = projectedEntity.EmpEarnsToET2;
            domainEntity.EmpEarnsToET3 = projectedEntity.EmpEarnsToET3;
            domainEntity.EmpEarnsToET4 = projectedEntity.EmpEarnsToET4;
            domainEntity.EmpEarnsToLEL1 = projectedEntity.EmpEarnsToLEL1;
            domainEntity.EmpEarnsToLEL2 = projectedEntity.EmpEarnsToLEL2;
            domainEntity.EmpEarnsToLEL3 = projectedEntity.EmpEarnsToLEL3;
            domainEntity.EmpEarnsToLEL4 = projectedEntity.EmpEarnsToLEL4;
            domainEntity.EmpEarnsToUAP1 = projectedEntity.EmpEarnsToUAP1;
            domainEntity.EmpEarnsToUAP2 = projectedEntity.EmpEarnsToUAP2;
            domainEntity.EmpEarnsToUAP3 = projectedEntity.EmpEarnsToUAP3;
            domainEntity.EmpEarnsToUAP4 = projectedEntity.EmpEarnsToUAP4;
            domainEntity.EmpEarnsToUEL1 = projectedEntity.EmpEarnsToUEL1;
            domainEntity.EmpEarnsToUEL2 = projectedEntity.EmpEarnsToUEL2;
            domainEntity.EmpEarnsToUEL3 = projectedEntity.EmpEarnsToUEL3;
            domainEntity.EmpEarnsToUEL4 = projectedEntity.EmpEarnsToUEL4;
            domainEntity.Forename1 = projectedEntity.Forename1;
            domainEntity.Forename2 = projectedEntity.Forename2;
            domainEntity.Gender = projectedEntity.Gender;
            domainEntity.Initials = projectedEntity.Initials;
            // The day, month and year parts of each date are written separately, so a view with
            // only some parts set stores a partial date as it stands. Nothing here checks that the
            // parts form a real date: DOBDay 31 with DOBMonth 2 is saved unchanged.
            domainEntity.LeaveDateDay = projectedEntity.LeaveDateDay;
            domainEntity.LeaveDateMonth = projectedEntity.LeaveDateMonth;
            domainEntity.LeaveDateYear = projectedEntity.LeaveDateYear;
            // The previous-employment leave date follows the same three-part rule as the leave
            // date above and is not compared with it.
            domainEntity.LeavePrevEmploymentDateDay = projectedEntity.LeavePrevEmploymentDateDay;
            domainEntity.LeavePrevEmploymentDateMonth = projectedEntity.LeavePrevEmploymentDateMonth;
            domainEntity.LeavePrevEmploymentDateYear = projectedEntity.LeavePrevEmploymentDateYear;
            // NICat has four slots while NINumber, just after it, has five. NINumber5 is therefore
            // written back with no NICat5, EmpEarnings5 or other slot 5 field to keep in step
            // with.
            domainEntity.NICat1 = projectedEntity.NICat1;
            domainEntity.NICat2 = projectedEntity.NICat2;
            domainEntity.NICat3 = projectedEntity.NICat3;
            domainEntity.NICat4 = projectedEntity.NICat4;
            domainEntity.NINumber1 = projectedEntity.NINumber1;
            domainEntity.NINumber2 = projectedEntity.NINumber2;
            domainEntity.NINumber3 = projectedEntity.NINumber3;
            domainEntity.NINumber4 = projectedEntity.NINumber4;
            domainEntity.NINumber5 = projectedEntity.NINumber5;
            // The P45-prefixed fields are single values, not slots. P45LastTaxMonth and
            // P45LastTaxWeek are written independently, so the view may set either, both or
            // neither, and the entity takes whatever combination arrives.
            domainEntity.P45LastTaxMonth = projectedEntity.P45LastTaxMonth;
            domainEntity.P45LastTaxWeek = projectedEntity.P45LastTaxWeek;
            domainEntity.P45PrevEmploymentWk1BasisX = projectedEntity.P45PrevEmploymentWk1BasisX;
            domainEntity.P45StudentLoanContinue = projectedEntity.P45StudentLoanContinue;
            domainEntity.P45Wk1BasisX = projectedEntity.P45Wk1BasisX;
            domainEntity.P45Tax = projectedEntity.P45Tax;
            domainEntity.P45Gross = projectedEntity.P45Gross;
            // SCONRef uses the same four slots as the contribution and earnings families above, so
            // SCONRef3 belongs with the other slot 3 fields.
            domainEntity.SCONRef1 = projectedEntity.SCONRef1;
            domainEntity.SCONRef2 = projectedEntity.SCONRef2;
            domainEntity.SCONRef3 = projectedEntity.SCONRef3;
            domainEntity.SCONRef4 = projectedEntity.SCONRef4;
            // The TD fields are single totals that overwrite the stored ones outright, so writing
            // back a view built earlier replaces any total stored since it was read.
            domainEntity.SLRPaidTD = projectedEntity.SLRPaidTD;
            domainEntity.PGLRPaidTD = projectedEntity.PGLRPaidTD;
            domainEntity.SMPPaidTD = projectedEntity.SMPPaidTD;
            domainEntity.SAPPaidTD = projectedEntity.SAPPaidTD;
            domainEntity.SPPPaidTD = projectedEntity.SPPPaidTD;
            domainEntity.ShPPPaidTD = projectedEntity.ShPPPaidTD;
            domainEntity.SPBPPaidTD = projectedEntity.SPBPPaidTD;
            domainEntity.SNCPPaidTD = projectedEntity.SNCPPaidTD;
            // SSPPaid has no TD suffix but is handled exactly like the totals around it, as a
            // plain overwrite.
            domainEntity.SSPPaid = projectedEntity.SSPPaid;
            // The start date parts are written after the leave date parts, but no check compares
            // the two dates.
            domainEntity.StartDateDay = projectedEntity.StartDateDay;
            domainEntity.StartDateMonth = projectedEntity.StartDateMonth;
            domainEntity.StartDateYear = projectedEntity.StartDateYear;
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.TaxCode = projectedEntity.TaxCode;
            // TaxGrossTD, TaxRefund and TotalTaxTD are stored independently. Nothing here derives
            // one from the others, so changing one in the view leaves the rest as they were.
            domainEntity.TaxGrossTD = projectedEntity.TaxGrossTD;
            domainEntity.TaxRefund = projectedEntity.TaxRefund;
            // Each TotalContrib slot is taken from the view as given and is not recalculated from
            // the EmpContrib or EmpContribContractOut slot with the same number.
            domainEntity.TotalContrib1 = projectedEntity.TotalContrib1;
            domainEntity.TotalContrib2 = projectedEntity.TotalContrib2;
            domainEntity.TotalContrib3 = projectedEntity.TotalContrib3;
            domainEntity.TotalContrib4 = projectedEntity.TotalContrib4;
            domainEntity.TotalTaxTD = projectedEntity.TotalTaxTD;
            // Week53 is copied as a value of its own and changes no other field here.
            domainEntity.Week53 = projectedEntity.Week53;
            domainEntity.WorksNumber = projectedEntity.WorksNumber;
            domainEntity.YearEnd = projectedEntity.YearEnd;
            // YearEnd and YearStart are written independently, and nothing here compares them, so
            // any pair the view holds is stored as it is.
            domainEntity.YearStart = projectedEntity.YearStart;
        }
    }
}
