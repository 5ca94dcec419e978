/*
 * Builds the per-period P11 table for the user's selected employees over the tax year containing
 * the process date. It queues SQL text and runs it all in one ProcessStatements call. The target
 * table is dropped and recreated, then filled with one row per paid history record, one skeleton
 * row per holiday record, and a brought-forward row for year-to-date amounts that the history does
 * not account for. A scratch table named tableName plus "_tmp" carries per-employee sums from the
 * aggregating SELECT INTO, through the UPDATE that turns them into differences, to the final
 * INSERT, so the queued order must be kept.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleP11: RuleBase
    {
        private const int NumberOfNICategoriesInYear = 4;

        /// <summary>
        /// Compares case-insensitively against the exact name view_p11 or any name starting with
        /// tmp_view_p11, so temporary copies of the view go through this rule too.
        /// </summary>
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            bool retVal = false;

            if ((originalQueryTable.Name.ToLower() == "view_p11") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_p11")))
            {
                retVal = true;
            }

            return retVal;
        }

        protected override bool CreateTemporaryTable(String tableName)
        {
            List<String> executableStatements = new List<String>();

            StringBuilder endDateRange = new StringBuilder();
            StringBuilder startDateRange = new StringBuilder();

            // Both bounds come from the process date, so every query below is limited to that one
            // tax year.
            DateTime endOfTaxYear = CalculationUtilities.GetEndOfTaxYear(_context.ProcessDate);
            DateTime startOfTaxYear = CalculationUtilities.GetStartOfTaxYear(_context.ProcessDate);

            String tempTableName = tableName + "_tmp";
            StringBuilder sqlBuilder = new StringBuilder(); ;
            StringBuilder sqlUpdateBuilder = new StringBuilder();

            // Dates become # literals with unpadded parts, so month 4, day 5 is written as
            // #yyyy-4-5#.
            endDateRange.AppendFormat("#{0}-{1}-{2}#", endOfTaxYear.Year, endOfTaxYear.Month, endOfTaxYear.Day);
            startDateRange.AppendFormat("#{0}-{1}-{2}#", startOfTaxYear.Year, startOfTaxYear.Month, startOfTaxYear.Day);

            // Passing "{0}" as the first argument keeps a literal {0} before the table name, and
            // each statement reaches ProcessStatements with that placeholder still in it.
            sqlBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            executableStatements.Add(sqlBuilder.ToString());

            // The same builder is reused for every statement, so it is emptied after each one is
            // queued; without the Remove, two statements would end up in one string.
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // The inserts below never write NICategory, NISconRef or the NI-prefixed columns, so
            // those stay null; only the paid-history insert sets the ContractedOut pair, and it
            // sets them to zero.
            sqlBuilder.AppendFormat(
                @"CREATE TABLE {0}.{1} (Reference INTEGER, Section INTEGER, SortIndex INTEGER, StandardEarnings DOUBLE, TotalContributions DOUBLE, EmployeesContribution DOUBLE, ContractedOutEarnings DOUBLE, ContractedOutContribution DOUBLE, SSPPaid Double, SMPPaid DOUBLE, TaxWeek INTEGER, Pay DOUBLE, TotalPay DOUBLE, FreePay DOUBLE, AddPayTD DOUBLE, TaxablePay DOUBLE, TotalTaxDue DOUBLE, TaxDue DOUBLE, RegLimit DOUBLE, TaxDeducted DOUBLE, TaxNotDeducted DOUBLE, NICategory TEXT, NIStandardEarnings DOUBLE, NITotalContributions DOUBLE, NIEmployeesContribution DOUBLE, NIContractedOutEarnings DOUBLE, NIContractedOutContribution DOUBLE, NISconRef TEXT, OnHoliday TEXT, EmployerRebate DOUBLE, EarningsToLEL DOUBLE, EarningsToUEL DOUBLE, NIEmployerRebate DOUBLE, NIEarningsToLEL DOUBLE, NIEarningsTOUEL DOUBLE, EmployeeRebate DOUBLE, EarningsToEeET DOUBLE, EarningsToErET DOUBLE, NIEmployeeRebate DOUBLE, NIEarningsToEeET DOUBLE, NIEarningsToErET DOUBLE, StudentLoan DOUBLE, StudentLoanTD DOUBLE, PostgraduateLoan DOUBLE, PostgraduateLoanTD DOUBLE, StudentLoanFlag INTEGER, TaxCredit DOUBLE, TaxCreditTD DOUBLE, EarningsToET DOUBLE, NIEarningsToET DOUBLE, ManualNI TEXT, SAPPaid DOUBLE, SPPPaid DOUBLE, ASPPPaid DOUBLE, NIEarningsToUAP DOUBLE, EarningsToUAP DOUBLE, ShPPPaid DOUBLE, SPBPPaid DOUBLE, SNCPPaid DOUBLE)", "{0}", tableName); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Adds one row per paid (OnHoliday = 0) history record of each selected employee.
            // SortIndex is TaxWeek+1, TotalContributions is employee plus employer NIC less both
            // rebates, and ManualNI shows "*" when the history flag is nonzero. STRCOMP returns 0,
            // read as false, on a match, so the nested IIF picks TaxMonth for MONTHLY or ANNUALLY
            // and TaxWeek for WEEKLY. For FOUR WEEKLY it rounds TaxWeek up to a multiple of 4, and
            // for any other period up to a multiple of 2: TaxWeek 5 gives 8 and 6 respectively.
            sqlBuilder.AppendFormat(
                @"INSERT INTO {0}.{1} (Reference, Section, SortIndex, StandardEarnings, TotalContributions, EmployeesContribution, ContractedOutEarnings, ContractedOutContribution, SSPPaid, SMPPaid, TaxWeek, Pay, TotalPay, FreePay, AddPayTD, TaxablePay, TotalTaxDue, TaxDue, RegLimit, TaxDeducted, TaxNotDeducted, EmployerRebate, EarningsToLEL, EarningsToUEL, EmployeeRebate, EarningsToEeET, EarningsToErET, StudentLoan, StudentLoanTD, PostgraduateLoan, PostgraduateLoanTD, StudentLoanFlag, TaxCredit, TaxCreditTD, EarningsToET, SAPPaid, SPPPaid, ASPPPaid, EarningsToUAP, ManualNI, ShPPPaid, SPBPPaid, SNCPPaid) SELECT ud.Reference, 1, TaxWeek+1, StdNICEarns, EmployeeNIC+EmployerNIC-EmployeeRebate-EmployerRebate, EmployeeNIC-EmployeeRebate, 0, 0, SSPPaid, SMPPaid, IIF(STRCOMP(UCASE(PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'ANNUALLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'WEEKLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'FOUR WEEKLY'), (INT(TaxWeek / 2) + IIF(TaxWeek Mod 2, 1, 0)) * 2, (INT(TaxWeek / 4) + IIF(TaxWeek Mod 4, 1, 0)) * 4), TaxWeek), TaxMonth), TaxMonth), GrossForTax, GrossForTaxTD, FreePayTD, AddPayTD, AdjustTaxPayTD, TaxDueTD, TaxDue, KCodeRegLimit, TaxPaid, TaxNotCol, EmployerRebate, NICEarnsToLEL, NICEarnsToUEL, EmployeeRebate, NICEarnsToEeET, NICEarnsToErET, SLRPaymentCur + SLRPaymentHol, 0, PGLRPaymentCur + PGLRPaymentHol, 0, 0, 0, 0, NICEarnsToET, SAPPaid, SPPPaid, 0, NICEarnsToUAP, IIF(pvh.ManualNI <> 0, '*', ''), ShPPPaid, SPBPPaid, SNCPPaid FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus ud, sgtbl_EeRepSeln es WHERE ud.Reference = es.Reference AND es.UserID ={4} AND ud.HistoryRef = pvh.HistoryRef AND ud.ProcessDate >={2} AND ud.ProcessDate <={3} AND ud.OnHoliday = 0", "{0}", tableName, startDateRange.ToString(), endDateRange.ToString(), _context.UserID); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Holiday records get only the key, sort and period columns (with the same period
            // mapping) plus the 'On Holiday' marker; every amount column stays null.
            sqlBuilder.AppendFormat(
                "INSERT INTO {0}.{1} (Reference, Section, SortIndex, TaxWeek, OnHoliday) SELECT ud.Reference, 1, TaxWeek+1, IIF(STRCOMP(UCASE(PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'ANNUALLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'WEEKLY'), IIF(STRCOMP(UCASE(PaymentPeriod), 'FOUR WEEKLY'), (INT(TaxWeek/2)+IIF(TaxWeek Mod 2, 1, 0))*2, (INT(TaxWeek/4)+IIF(TaxWeek Mod 4, 1, 0))*4), TaxWeek), TaxMonth), TaxMonth), 'On Holiday' FROM sgtbl_UpdateStatus ud, sgtbl_EeRepSeln es WHERE ud.Reference=es.Reference AND es.UserID={4} AND ud.ProcessDate>={2} AND ud.ProcessDate<={3} AND ud.OnHoliday<>0",
                "{0}", tableName, startDateRange.ToString(), endDateRange.ToString(), _context.UserID); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Removes any leftover scratch table so that the SELECT INTO below can create it.
            sqlBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tempTableName); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Sums each selected employee's history for the year, holiday records included, into
            // one scratch row per Reference; ASPP is fixed at zero.
            sqlBuilder.AppendFormat(
                @"SELECT ud.Reference AS Reference, SUM(EmployeeNIC+EmployerNIC-EmployeeRebate-EmployerRebate) AS TotalContributions, SUM(EmployeeNIC-EmployeeRebate) AS EmployeesContribution, Sum(NICEarnsToLEL) AS EarningsToLEL, Sum(NICEarnsToET) AS EarningsToET, Sum(NICEarnsToUAP) AS EarningsToUAP, Sum(NICEarnsToUEL) AS EarningsToUEL, Sum(SSPPaid) AS TotalSSPPaid, Sum(SMPPaid) AS TotalSMPPaid, Sum(SAPPaid) AS TotalSAPPaid, Sum(SPPPaid) AS TotalSPPPaid, 0 AS TotalASPPPaid, Sum(ShPPPaid) AS TotalShPPPaid, Sum(SLRPaymentCur+SLRPaymentHol) AS StudentLoan, Sum(PGLRPaymentCur+PGLRPaymentHol) AS PostgraduateLoan, SUM(GrossForTax) AS GrossPayForTax, SUM(TaxPaid) As TotalTaxDue, SUM(SPBPPaid) AS TotalSPBPPaid, SUM(SNCPPaid) AS TotalSNCPPaid INTO {0}.{1} FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus ud, sgtbl_EeRepSeln es WHERE ud.Reference=es.Reference AND es.UserID={4} AND ud.HistoryRef=pvh.HistoryRef AND ud.ProcessDate>={2} AND ud.ProcessDate<={3} GROUP BY ud.Reference",
                "{0}", tempTableName, startDateRange.ToString(), endDateRange.ToString(), _context.UserID); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Replaces each sum with the cumulative to-date value for this year end minus that
            // sum; gross and tax also subtract the P45 figures. For example, EmployeeNICTD 500
            // with no rebate against summed history of 420 leaves EmployeesContribution at 80.
            // Scratch rows with no cumulative record for the year keep their raw sums.
            sqlBuilder.AppendFormat(
                @"UPDATE {0}.{1} pt, sgtbl_EmployeeCumulative ec SET TotalContributions=EmployerNICTD+EmployeeNICTD-EmployerRebate-EmployeeRebate-TotalContributions, EmployeesContribution=EmployeeNICTD-EmployeeRebate-EmployeesContribution, EarningsToLEL=NICEarnsToLEL-EarningsToLEL, EarningsToET=NICEarnsToET-EarningsToET, EarningsToUAP=NICEarnsToUAP-EarningsToUAP, EarningsToUEL=NICEarnsToUEL-EarningsToUEL, TotalSSPPaid=SSPPaidTD-TotalSSPPaid, TotalSMPPaid=SMPPaidTD-TotalSMPPaid, TotalSAPPaid=SAPPaidTD-TotalSAPPaid, TotalSPPPaid=SPPPaidTD-TotalSPPPaid, TotalASPPPaid=0, TotalShPPPaid=ShPPPaidTD-TotalShPPPaid, StudentLoan=SLRPaidTD-StudentLoan, PostgraduateLoan=PGLRPaidTD-PostgraduateLoan, GrossPayForTax=TaxGrossTD-P45Gross-GrossPayForTax, TotalTaxDue=TotalTaxTD-P45Tax-TotalTaxDue, TotalSPBPPaid=SPBPPaidTD-TotalSPBPPaid, TotalSNCPPaid=SNCPPaidTD-TotalSNCPPaid WHERE ec.Reference=pt.Reference AND ec.EndOfTaxYear={2}",
                "{0}", tempTableName, endDateRange.ToString()); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // Writes the differences as a brought-forward row with SortIndex 1 and TaxWeek 0.
            // GrossPayForTax goes into Pay and the tax difference into TaxDeducted, while
            // TotalTaxDue and the other tax columns are zero. The row is added only when at least
            // one difference exceeds 0.0005 in absolute value.
            sqlBuilder.AppendFormat(
                @"INSERT INTO {0}.{1} (Reference, Section, SortIndex, TaxWeek, TotalContributions, EmployeesContribution, EarningsToLEL, EarningsToET, EarningsToUAP, EarningsToUEL, SSPPaid, SMPPaid, SAPPaid, SPPPaid, ASPPPaid, ShPPPaid, StudentLoan, PostgraduateLoan, Pay, TotalPay, FreePay, AddPayTD, TaxablePay, TotalTaxDue, TaxDue, RegLimit, TaxDeducted, TaxNotDeducted, SPBPPaid, SNCPPaid) SELECT pt1.Reference, 1, 1, 0, pt1.TotalContributions, pt1.EmployeesContribution, pt1.EarningsToLEL, pt1.EarningsToET, pt1.EarningsToUAP, pt1.EarningsToUEL, pt1.TotalSSPPaid, pt1.TotalSMPPaid, pt1.TotalSAPPaid, pt1.TotalSPPPaid, 0, pt1.TotalShPPPaid, pt1.StudentLoan, pt1.PostgraduateLoan, pt1.GrossPayForTax, 0, 0, 0, 0, 0, 0, 0, pt1.TotalTaxDue, 0, pt1.TotalSPBPPaid, TotalSNCPPaid FROM {0}.{2} pt1 WHERE ABS(pt1.TotalContributions)>0.0005 OR ABS(pt1.EmployeesContribution)>0.0005 OR ABS(pt1.EarningsToLEL)>0.0005 OR ABS(pt1.EarningsToET)>0.0005 OR ABS(pt1.EarningsToUAP)>0.0005 OR ABS(pt1.EarningsToUEL)>0.0005 OR ABS(pt1.TotalSSPPaid)>0.0005 OR ABS(pt1.TotalSMPPaid)>0.0005 OR ABS(pt1.TotalSAPPaid)>0.0005 OR ABS(pt1.TotalSPPPaid)>0.0005 OR ABS(pt1.TotalShPPPaid)>0.0005 OR ABS(pt1.StudentLoan)>0.0005 OR ABS(pt1.PostgraduateLoan)>0.0005 OR ABS(pt1.GrossPayForTax)>0.0005 OR ABS(pt1.TotalTaxDue)>0.0005 OR ABS(pt1.TotalSPBPPaid)>0.0005 OR ABS(pt1.TotalSNCPPaid)>0.0005",
                "{0}", tableName, tempTableName); executableStatements.Add(sqlBuilder.ToString());
            sqlBuilder.Remove(0, sqlBuilder.Length);

            // The scratch table is dropped once its rows are copied, so only tableName remains.
            sqlBuilder.AppendFormat("DROP TABLE {0}.{1}", "{0}", tempTableName); executableStatements.Add(sqlBuilder.ToString());

            // No statement runs before this point; the whole list is handed over in order.
            ProcessStatements(executableStatements);

            return true;
        }
    }
}
