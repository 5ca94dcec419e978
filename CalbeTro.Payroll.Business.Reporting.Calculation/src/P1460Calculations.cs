/*
 * Builds, without running it, an ordered list of Access-style SQL commands that fill a
 * per-employee year-end table for the employees a user has selected, one row per employee with up
 * to four NI category slots. Personal, tax-code, P45, statutory-payment and tax totals are copied
 * in first from the employee, pay-history and cumulative tables. NI figures for non-directors are
 * summed per category from pay history into a scratch table, ranked by a priority list and copied
 * into slots 1 to 4, and slot 1 then takes any gap to the year's cumulative totals. Directors'
 * categories are rebuilt from cumulative data, their earnings are spread across pro-rated NI bands
 * in priority order, and they are merged into matching or empty slots before final clean-up and
 * mapping to display letters. Each working-table name in the commands is preceded by a literal {0}
 * qualifier, and the list must run in the order built because later steps read scratch tables and
 * columns filled earlier.
 */
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;
using System;
using System.Collections.Generic;
using System.Text;

namespace CalbeTro.Payroll.Business.Reporting.Calculation
{
    /// <summary>
    /// Implements ICalculationInterface by producing the command list. The only state kept between
    /// steps is the priority list chosen from the process date, held in a field that both ranking
    /// passes read.
    /// </summary>
    public class P1460Calculations : ICalculationInterface
    {
        /// <summary>
        /// Number of NI category slots on the output row (NICat1 to NICat4 and their numbered
        /// amount columns). Every slot loop and every rank compaction stops at this count, so it
        /// has to match the columns created below.
        /// </summary>
        private const int NumberOfNICategoriesInYear = 4;
        /// <summary>
        /// Process dates before this cut-off get an extra step that ranks category A at 4 for
        /// employees whose cumulative record has DirHasAPP set.
        /// </summary>
        private readonly DateTime APPValidUntilDate = new DateTime(2013, 04, 06);
        /// <summary>
        /// Process dates on or after this value rank categories by the new list instead of the
        /// original one.
        /// </summary>
        private readonly DateTime taxYearForNewPriorityOrder = new DateTime(2022, 04, 06);
        /// <summary>
        /// Category codes in ranking order for older process dates. A code's 1-based position
        /// becomes its PriorityOrder, so G ranks 1 and A ranks 9; a code not in the list keeps rank
        /// 0.
        /// </summary>
        private string[] szOriginalPriorityOrder = { "G", "E", "B", "!", "F", "I", "D", "M", "A", "S", "K", "L", "Z", "J", "C", "X" };
        /// <summary>
        /// Ranking list for later process dates. Entries are compared as whole strings against
        /// NICat, so a suffixed entry such as L_Freeport only matches a category stored with
        /// exactly that text.
        /// </summary>
        private string[] szNewPriorityOrder = { "Z", "H", "M", "L_Freeport", "D_Invest", "J", "I_Freeport", "E_Invest", "B", "F_Freeport", "N_Invest", "A", "S_Freeport", "K_Invest", "C", "V", "X" };
        /// <summary>
        /// Set at the start of each call and read by both ranking loops; while it holds the empty
        /// initial array those loops would add no commands.
        /// </summary>
        private string[] szPriorityOrder = new string[0];

        /// <summary>
        /// Returns the commands in execution order; nothing is run here. tableName is the output
        /// table, tableName_tmp and tableName_tmp2 are scratch tables dropped and recreated along
        /// the way, processDate picks the tax year and the priority list, and userID selects
        /// employees through sgtbl_EeRepSeln.
        /// </summary>
        public IList<string> CreateTableGenerationOperations(string tableName, DateTime processDate, long userID)
        {
            List<string> sqlCommands = new List<string>();

            // Date literals use the #year-month-day# form that Access SQL accepts; months and days
            // are not zero-padded, so day 6 of month 4 is written as -4-6#.
            StringBuilder dteEndDate = new StringBuilder();
            StringBuilder dtePrevYrEndDate = new StringBuilder();
            StringBuilder dteStartDate = new StringBuilder();

            DateTime EndOfTaxYear = CalculationUtilities.GetEndOfTaxYear(processDate);
            DateTime StartOfTaxYear = CalculationUtilities.GetStartOfTaxYear(processDate);

            string tableName2 = tableName + "_tmp";
            string tableName3 = tableName + "_tmp2";

            StringBuilder sql = new StringBuilder();

            StringBuilder table2UpdateTemplate = new StringBuilder();

            // Tested on the calendar year of the tax-year end; in a leap year week 53 is also
            // looked for on the day before the year end.
            bool leapYear = DateTime.IsLeapYear(EndOfTaxYear.Year);

            szPriorityOrder = (processDate >= taxYearForNewPriorityOrder ? szNewPriorityOrder : szOriginalPriorityOrder);

            dteEndDate.AppendFormat("#{0}-{1}-{2}#", EndOfTaxYear.Year, EndOfTaxYear.Month, EndOfTaxYear.Day);
            // The day before the year end, made by subtracting 1 from the day number only: a
            // year-end day of 5 gives 4 in the same month.
            dtePrevYrEndDate.AppendFormat("#{0}-{1}-{2}#", EndOfTaxYear.Year, EndOfTaxYear.Month, EndOfTaxYear.Day - 1);
            dteStartDate.AppendFormat("#{0}-{1}-{2}#", StartOfTaxYear.Year, StartOfTaxYear.Month, StartOfTaxYear.Day);

            // Drops the previous output table so the CREATE TABLE below can build it afresh.
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            // Every command reuses the same builder, so it is emptied first; without this the next
            // command would be appended to the one before it.
            sql.Remove(0, sql.Length);
            // Removes selection rows that belong to no user before any of the selection-based
            // inserts read sgtbl_EeRepSeln.
            sql.AppendFormat("DELETE FROM {0}.sgtbl_eeRepSeln WHERE UserID=0 OR UserID IS NULL", "{0}");
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // The four numbered copies of each NI column form the slots filled later. Amount is
            // never written by these commands, so it stays null and is used further down to null
            // out unused fields.
            sql.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, WorksNumber TEXT, Surname TEXT, Forename1 TEXT, Forename2 TEXT, Initials TEXT, DOBDay SMALLINT, DOBMonth SMALLINT, DOBYear SMALLINT, Gender TEXT, NINumber1 TEXT, NINumber2 TEXT, NINumber3 TEXT, NINumber4 TEXT, NINumber5 TEXT, StartDateDay SMALLINT, StartDateMonth SMALLINT, StartDateYear SMALLINT, LeaveDateDay SMALLINT, LeaveDateMonth SMALLINT, LeaveDateYear SMALLINT, NICat1 TEXT, NICat2 TEXT, NICat3 TEXT, NICat4 TEXT, EmpEarnings1 DOUBLE, EmpEarnings2 DOUBLE, EmpEarnings3 DOUBLE, EmpEarnings4 DOUBLE, TotalContrib1 DOUBLE, TotalContrib2 DOUBLE, TotalContrib3 DOUBLE, TotalContrib4 DOUBLE, EmpContrib1 DOUBLE, EmpContrib2 DOUBLE, EmpContrib3 DOUBLE, EmpContrib4 DOUBLE, EmpEarnContractOut1 DOUBLE, EmpEarnContractOut2 DOUBLE, EmpEarnContractOut3 DOUBLE, EmpEarnContractOut4 DOUBLE, EmpContribContractOut1 DOUBLE, EmpContribContractOut2 DOUBLE, EmpContribContractOut3 DOUBLE, EmpContribContractOut4 DOUBLE, SCONRef1 TEXT, SCONRef2 TEXT, SCONRef3 TEXT, SCONRef4 TEXT, TaxRefund TEXT, Week53 TEXT, YearStart SMALLINT, YearEnd SMALLINT, TaxCode TEXT, EmpEarnsToLEL1 DOUBLE, EmpEarnsToLEL2 DOUBLE, EmpEarnsToLEL3 DOUBLE, EmpEarnsToLEL4 DOUBLE, EmpEarnsToET1 DOUBLE, EmpEarnsToET2 DOUBLE, EmpEarnsToET3 DOUBLE, EmpEarnsToET4 DOUBLE, EmpEarnsToUAP1 DOUBLE, EmpEarnsToUAP2 DOUBLE, EmpEarnsToUAP3 DOUBLE, EmpEarnsToUAP4 DOUBLE, EmpEarnsToUEL1 DOUBLE, EmpEarnsToUEL2 DOUBLE, EmpEarnsToUEL3 DOUBLE, EmpEarnsToUEL4 DOUBLE, SLRPaidTD DOUBLE, PGLRPaidTD DOUBLE, SMPPaidTD DOUBLE, SAPPaidTD DOUBLE, SPPPaidTD DOUBLE, ShPPPaidTD DOUBLE, LeavePrevEmploymentDateDay SMALLINT, LeavePrevEmploymentDateMonth SMALLINT, LeavePrevEmploymentDateYear SMALLINT, P45Wk1BasisX TEXT, P45LastTaxWeek TEXT, P45LastTaxMonth TEXT, P45StudentLoanContinue INTEGER, P45PrevEmploymentWk1BasisX TEXT, SSPPaid DOUBLE, TaxGrossTD DOUBLE, TotalTaxTD DOUBLE, P45Gross DOUBLE, P45Tax DOUBLE, Amount DOUBLE, SPBPPaidTD DOUBLE, SNCPPaidTD DOUBLE)", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Adds one row per selected employee whose employment overlaps the tax year: no end
            // date or an end on or after the year start, and a start on or before the year end.
            // Only key, name and year columns are set here; every later UPDATE joins back on
            // Reference.
            sql.AppendFormat("INSERT INTO {0}.{1} (Reference, WorksNumber, Surname, YearStart, YearEnd) SELECT ep.Reference, ep.WorksNumber, UCASE(Surname), {2}, {3} FROM sgtbl_EmployeePersonal ep, sgtbl_EeRepSeln es WHERE ep.Reference=es.Reference AND es.UserID={6} AND (ep.WorkEndDate IS NULL OR ep.WorkEndDate>={4}) AND ep.WorkStartDate<={5}", "{0}", tableName, StartOfTaxYear.Year, EndOfTaxYear.Year, dteStartDate.ToString(), dteEndDate.ToString(), userID);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // The start date is filled only for employees who started inside this tax year; others
            // keep null day, month and year.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeePersonal ep SET p14.StartDateDay=DAY(ep.WorkStartDate), p14.StartDateMonth=MONTH(ep.WorkStartDate), p14.StartDateYear=YEAR(ep.WorkStartDate) WHERE p14.Reference=ep.Reference AND ep.WorkStartDate>={2}", "{0}", tableName, dteStartDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Leave date fields are filled only when the employment ended on or before the year
            // end.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeePersonal ep SET p14.LeaveDateDay=DAY(ep.WorkEndDate), p14.LeaveDateMonth=MONTH(ep.WorkEndDate), p14.LeaveDateYear=YEAR(ep.WorkEndDate) WHERE p14.Reference=ep.Reference AND WorkEndDate IS NOT NULL AND WorkEndDate<={2}", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeePersonal ep SET p14.DOBDay=DAY(ep.DateOfBirth), p14.DOBMonth=MONTH(ep.DateOfBirth), p14.DOBYear=YEAR(ep.DateOfBirth) WHERE p14.Reference=ep.Reference AND DateOfBirth IS NOT NULL", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Splits a nine-character NI number into 2-2-2-2-1 pieces, so AB123456C gives AB, 12,
            // 34, 56 and C. Numbers containing TN or starting with two digits are skipped and
            // leave all five fields null.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeePersonal ep SET p14.NINumber1=LEFT(ep.NINumber, 2), p14.NINumber2=MID(ep.NINumber, 3, 2), p14.NINumber3=MID(ep.NINumber, 5, 2), p14.NINumber4=MID(ep.NINumber, 7, 2), p14.NINumber5=MID(ep.NINumber, 9, 1) WHERE p14.Reference=ep.Reference AND INSTR(ep.NINumber, 'TN')=0 AND ISNUMERIC(LEFT(ep.NINumber, 2))=0", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Forename1 is everything up to and including the first space, upper-cased (Mary Ann
            // gives 'MARY ' with the trailing space); Forename2 is the rest upper-cased, or null
            // when there is no space.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeePersonal ep SET p14.Initials=ep.Initials, p14.Forename1=UCASE(IIF(INSTR(ep.Forename, ' ') > 0, LEFT(ep.Forename, INSTR(ep.Forename, ' ')), ep.Forename)), p14.Forename2=IIF(INSTR(ep.Forename, ' ') > 0, UCASE(RIGHT(ep.Forename, LEN(ep.Forename) - INSTR(ep.Forename, ' '))), NULL) WHERE p14.Reference=ep.Reference", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Only a Gender that STRCOMP finds equal to 'Male' becomes M; any other value, null
            // included, becomes F.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeePersonal ep SET p14.Gender=IIF(STRCOMP(ep.Gender, 'Male')=0, 'M', 'F') WHERE p14.Reference=ep.Reference", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Uses the pay-history row with the latest ProcessDate on or before the year end. A
            // code containing NI gives an empty TaxCode; otherwise a set week-1 basis flag appends
            // M1 for monthly or annual pay and W1 for any other period, so 1257L paid weekly with
            // the flag becomes 1257LW1.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_PayValuesHistory pv, sgtbl_EmployeeDetails ed SET p14.TaxCode=IIF(INSTR(pv.TaxCode, 'NI'), '', IIF(pv.Wk1BasisFlag=0, pv.TaxCode, IIF(STRCOMP(UCASE(ed.PaymentPeriod),'MONTHLY')=0, pv.TaxCode & 'M1', IIF(STRCOMP(UCASE(ed.PaymentPeriod),'ANNUALLY')=0, pv.TaxCode & 'M1', pv.TaxCode & 'W1')))) WHERE p14.Reference=ed.Reference AND pv.Reference=ed.Reference AND pv.ProcessDate=(SELECT TOP 1 ProcessDate FROM sgtbl_PayValuesHistory pvh WHERE pvh.Reference=pv.Reference AND pvh.ProcessDate <= {2} ORDER BY pvh.ProcessDate DESC)", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Same latest-row lookup as the tax code, writing X when that row has the week-1 basis
            // flag set and '' when it does not.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_PayValuesHistory pv SET p14.P45Wk1BasisX=IIF(pv.Wk1BasisFlag=0, '', 'X') WHERE p14.Reference=pv.Reference AND pv.ProcessDate=(SELECT TOP 1 ProcessDate FROM sgtbl_PayValuesHistory pvh WHERE pvh.Reference=pv.Reference AND pvh.ProcessDate <= {2} ORDER BY pvh.ProcessDate DESC)", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeDetails ed SET p14.P45PrevEmploymentWk1BasisX=IIF(ed.Wk1BasisFlagPrevEmployment=0, '', 'X') WHERE p14.Reference=ed.Reference", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // The previous-employment leaving date is copied only when it falls inside this tax
            // year.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeDetails ed SET p14.LeavePrevEmploymentDateDay=DAY(ed.DateLeftPrevEmployment), p14.LeavePrevEmploymentDateMonth=MONTH(ed.DateLeftPrevEmployment), p14.LeavePrevEmploymentDateYear=YEAR(ed.DateLeftPrevEmployment) WHERE p14.Reference=ed.Reference AND ed.DateLeftPrevEmployment>={2} AND ed.DateLeftPrevEmployment<={3}", "{0}", tableName, dteStartDate.ToString(), dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Zeroes the statutory totals first, so employees without a matching cumulative row
            // end with 0 rather than null.
            sql.AppendFormat("UPDATE {0}.{1} p14 SET p14.SLRPaidTD=0, p14.PGLRPaidTD=0, p14.SMPPaidTD=0, p14.SAPPaidTD=0, p14.SPPPaidTD=0, p14.ShPPPaidTD=0, p14.SPBPPaidTD=0, p14.SNCPPaidTD=0", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Student and postgraduate loan amounts are truncated to whole units with FIX.
            // TaxRefund becomes R when tax to date minus P45 tax is negative, for example 100
            // against a P45 tax of 150.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeCumulative ec SET p14.SLRPaidTD=FIX(ec.SLRPaidTD), p14.PGLRPaidTD=FIX(ec.PGLRPaidTD), p14.SMPPaidTD=ec.SMPPaidTD, p14.SAPPaidTD=ec.SAPPaidTD, p14.SPPPaidTD=ec.SPPPaidTD, p14.ShPPPaidTD=ec.ShPPPaidTD, P14.TaxRefund=IIF(ec.TotalTaxTD-ec.P45Tax<0, 'R', ''), p14.SPBPPaidTD=ec.SPBPPaidTD, p14.SNCPPaidTD=ec.SNCPPaidTD WHERE ec.Reference=p14.Reference AND YEAR(ec.EndOfTaxYear)=p14.YearEnd", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Gives 1 only to leavers whose student or postgraduate loan has a start date and
            // either no end date or an end after the leaving date; every other employee gets 0.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeDetails ed, sgtbl_EmployeePersonal ep SET p14.P45StudentLoanContinue=IIF(((ed.SLRFromDate IS NOT NULL AND (ed.SLRToDate IS NULL OR ed.SLRToDate>ep.WorkEndDate)) OR (ed.PGLRFromDate IS NOT NULL AND (ed.PGLRToDate IS NULL OR ed.PGLRToDate>ep.WorkEndDate))) AND ep.WorkEndDate IS NOT NULL, 1, 0) WHERE ed.Reference=p14.Reference AND ed.Reference=ep.Reference", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Blanks these three text fields, so rows missed by the week-53 and last-period
            // updates hold '' rather than null.
            sql.AppendFormat("UPDATE {0}.{1} p14 SET Week53='', P45LastTaxWeek='', P45LastTaxMonth=''", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Drops the per-period NI scratch table before it is rebuilt further down.
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName3);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Only rows whose update-status record on the year-end date has tax week 53 get a
            // value. STRCOMP returns 0 on a match, so each IIF takes its last branch for the named
            // period: WEEKLY gives 53, FOUR WEEKLY 56, MONTHLY and ANNUALLY give '', and any other
            // period gives 54.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeDetails ed, sgtbl_UpdateStatus up SET p14.Week53=IIF(up.TaxWeek=53, IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'WEEKLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'FOUR WEEKLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'ANNUALLY'), '54', ''), ''), '56'), '53'), '') WHERE ed.Reference=p14.Reference AND up.Reference=p14.Reference AND up.ProcessDate={2}", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            if (leapYear)
            {
                sql.Remove(0, sql.Length);
                // Applies the same rule to records processed on the day before the year end;
                // because it runs after the first pass it overwrites Week53, possibly with '', for
                // any employee who has a record on that day.
                sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeDetails ed, sgtbl_UpdateStatus up SET p14.Week53=IIF(up.TaxWeek=53, IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'WEEKLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'FOUR WEEKLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'ANNUALLY'), '54', ''), ''), '56'), '53'), '') WHERE ed.Reference=p14.Reference AND up.Reference=p14.Reference AND up.ProcessDate={2}", "{0}", tableName, dtePrevYrEndDate.ToString());
                sqlCommands.Add(sql.ToString());
            }

            sql.Remove(0, sql.Length);
            // Uses the record at the employee's last processed date. Last tax week is '' for
            // monthly and annual pay, the tax week itself for weekly pay, rounded up to a multiple
            // of 4 for four-weekly pay (week 10 gives 12) and to a multiple of 2 for any other
            // period (week 7 gives 8). Last tax month is filled only for monthly and annual pay.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeDetails ed, sgtbl_UpdateStatus up SET p14.P45LastTaxWeek=IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'ANNUALLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'WEEKLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'FOUR WEEKLY'), (INT((up.TaxWeek + 1)/2))*2, (INT((up.TaxWeek + 3)/4))*4), up.TaxWeek), ''), ''), p14.P45LastTaxMonth=IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'MONTHLY'), IIF(STRCOMP(UCASE(ed.PaymentPeriod), 'ANNUALLY'), '', up.TaxMonth), up.TaxMonth) WHERE ed.Reference=p14.Reference AND up.Reference=p14.Reference AND up.ProcessDate=ed.LastProcessedDate", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Zeroes first so employees without a cumulative row for this year end keep 0.
            sql.AppendFormat("UPDATE {0}.{1} p14 SET p14.SSPPaid=0, p14.TaxGrossTD=0, p14.TotalTaxTD=0, p14.P45Gross=0, p14.P45Tax=0", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Cumulative rows are matched here on the exact year-end date, whereas the statutory
            // totals above match on the year number only.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeCumulative ec SET p14.TaxGrossTD=ec.TaxGrossTD, p14.TotalTaxTD=ec.TotalTaxTD, p14.P45Gross=ec.P45Gross, p14.P45Tax=ec.P45Tax  WHERE ec.Reference=p14.Reference AND ec.EndOfTaxYear={2}", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Drops the summed-category scratch table before it is rebuilt from the per-period
            // rows.
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Gathers every pay-history row in the tax year for the selected employees, one row
            // per processed period, skipping periods whose employee history marks a director
            // status.
            sql.AppendFormat("SELECT pvh.Reference, NICat, SCONRef, NICEarnsToLEL, NICEarnsToET, NICEarnsToUAP, NICEarnsToUEL, EmployeeNIC, EmployerNIC, EmployeeRebate, EmployerRebate INTO {0}.{1} FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus up, sgtbl_EmployeeHistory eh, sgtbl_EeRepSeln es WHERE up.Reference=es.Reference AND es.UserID={4} AND up.HistoryRef=pvh.HistoryRef AND eh.HistoryRef=pvh.HistoryRef AND pvh.ProcessDate >= {2} AND pvh.ProcessDate <= {3} AND eh.DirectorStatus=0", "{0}", tableName3, dteStartDate.ToString(), dteEndDate.ToString(), userID);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Keeps the contracted-out reference only for categories F, G and S, so rows that
            // differ only by a leftover reference group together in the next step.
            sql.AppendFormat("UPDATE {0}.{1} p14 SET SCONRef='' WHERE NICat<>'F' AND NICat<>'G' AND NICat<>'S'", "{0}", tableName3);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Sums per employee, category and reference: total contribution is employee plus
            // employer NIC less both rebates, employee contribution is employee NIC less its
            // rebate. PriorityOrder starts at 0 for the ranking passes.
            sql.AppendFormat("SELECT Reference, NICat, SCONRef, 0 As PriorityOrder, SUM(NICEarnsToLEL) As EmpEarnsToLEL, SUM(NICEarnsToET) As EmpEarnsToET, SUM(NICEarnsToUAP) As EmpEarnsToUAP, SUM(NICEarnsToUEL) As EmpEarnsToUEL, SUM(EmployeeNIC+EmployerNIC-EmployeeRebate-EmployerRebate) As TotalContribution, SUM(EmployeeNIC-EmployeeRebate) As EeContribution INTO {0}.{1} FROM {0}.{2} GROUP BY Reference, NICat, SCONRef", "{0}", tableName2, tableName3);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // The per-period rows are no longer needed once they are summed.
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName3);
            sqlCommands.Add(sql.ToString());

            // Decide the order in which NI categories should be sorted according to the Generic Primary Order. 
            for (int iIndex = 1; iIndex <= szPriorityOrder.Length; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Writes each category's 1-based position in the priority list; rows whose
                // category is not in the list stay at 0.
                sql.AppendFormat("UPDATE {0}.{1} SET PriorityOrder={2} WHERE STRCOMP(NICat,'{3}')=0", "{0}", tableName2, iIndex, szPriorityOrder[(iIndex - 1)]);
                sqlCommands.Add(sql.ToString());
            }

            if (processDate < APPValidUntilDate)
            {
                sql.Remove(0, sql.Length);
                // Before the cut-off, category A for employees with DirHasAPP set moves from its
                // usual 9th place in the original list to rank 4; the original list is the only
                // one used for such process dates.
                sql.AppendFormat("UPDATE {0}.{1} t1, sgtbl_EmployeeCumulative ec SET PriorityOrder=4 WHERE NICat='A' AND ec.EndOfTaxYear={2} AND ec.Reference=t1.Reference AND ec.DirHasAPP<>0", "{0}", tableName2, dteEndDate.ToString());
                sqlCommands.Add(sql.ToString());
            }

            for (int iIndex = 1; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Compacts each employee's ranks to 1, 2, 3, 4: pass i gives rank i to the rows
                // holding the smallest rank above i-1, so ranks 2, 5 and 9 become 1, 2 and 3. Rank
                // 0 rows are never changed, rows sharing a rank share the new one, and ranks past
                // the fourth distinct one are left as they were.
                sql.AppendFormat("UPDATE {0}.{1} pt SET PriorityOrder={2} WHERE PriorityOrder IN (SELECT MIN(PriorityOrder) FROM {0}.{1} pt1 WHERE pt1.Reference=pt.Reference AND PriorityOrder>{3})", "{0}", tableName2, iIndex, iIndex - 1);
                sqlCommands.Add(sql.ToString());
            }

            // Builds a reusable filter where {0} takes an optional NOT and {1} a count, the
            // doubled braces leaving a literal {0} qualifier. In pass i the row's rank must be
            // among the employee's first i ranks in ascending order (so 0 sorts first) and, from
            // pass 2, not among the first i-1, which picks out the i-th ranked row for slot i.
            table2UpdateTemplate.AppendFormat(" AND pt.PriorityOrder {0} IN (SELECT TOP {1} PriorityOrder FROM {3}.{2} pt{1} WHERE pt{1}.Reference=p14.Reference ORDER BY pt{1}.PriorityOrder)", "{0}", "{1}", tableName2, "{{0}}");
            for (int iIndex = 1; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Clears slot i to '' and 0 before filling, so a slot with no category holds empty
                // values rather than null; later steps look for NICat{i}=''.
                sql.AppendFormat("UPDATE {0}.{1} p14 SET p14.NICat{2}='', p14.SCONRef{2}='', p14.EmpEarnsToLEL{2}=0, p14.EmpEarnsToET{2}=0, p14.EmpEarnsToUAP{2}=0, p14.EmpEarnsToUEL{2}=0, p14.TotalContrib{2}=0, p14.EmpContrib{2}=0", "{0}", tableName, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} p14, {0}.{2} pt SET p14.NICat{3}=pt.NICat, p14.SCONRef{3}=pt.SCONRef, p14.EmpEarnsToLEL{3}=pt.EmpEarnsToLEL, p14.EmpEarnsToET{3}=pt.EmpEarnsToET, p14.EmpEarnsToUAP{3}=pt.EmpEarnsToUAP, p14.EmpEarnsToUEL{3}=pt.EmpEarnsToUEL, p14.TotalContrib{3}=pt.TotalContribution, p14.EmpContrib{3}=pt.EeContribution WHERE pt.Reference=p14.Reference", "{0}", tableName, tableName2, iIndex);
                // Limits the match to the employee's first iIndex ranks.
                sql.AppendFormat(table2UpdateTemplate.ToString(), "", iIndex);

                if (iIndex > 1)
                {
                    // Excludes the ranks already placed in earlier slots.
                    sql.AppendFormat(table2UpdateTemplate.ToString(), "NOT", iIndex - 1);
                }
                sqlCommands.Add(sql.ToString());
            }

            sql.Remove(0, sql.Length);
            // The ranked summary has been copied into the slots and is dropped before the director
            // rows reuse the name.
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // For non-directors, slot 1 becomes the year's cumulative figure minus slots 2 to 4,
            // so it takes any difference between the cumulative record and the summed pay history;
            // earnings are truncated with INT. Cumulative LEL earnings of 6500 with 500 in slot 2
            // leave 6000 in slot 1.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeCumulative ec, sgtbl_EmployeePersonal ep SET EmpEarnsToLEL1=INT(NICEarnsToLEL-EmpEarnsToLEL2-EmpEarnsToLEL3-EmpEarnsToLEL4), EmpEarnsToET1=INT(NICEarnsToET-EmpEarnsToET2-EmpEarnsToET3-EmpEarnsToET4), EmpEarnsToUAP1=INT(NICEarnsToUAP-EmpEarnsToUAP2-EmpEarnsToUAP3-EmpEarnsToUAP4), EmpEarnsToUEL1=INT(NICEarnsToUEL-EmpEarnsToUEL2-EmpEarnsToUEL3-EmpEarnsToUEL4), TotalContrib1=EmployerNICTD+EmployeeNICTD-EmployeeRebate-EmployerRebate-TotalContrib2-TotalContrib3-TotalContrib4, EmpContrib1=EmployeeNICTD-EmployeeRebate-EmpContrib2-EmpContrib3-EmpContrib4 WHERE ep.Reference=ec.Reference AND ec.Reference=p14.Reference AND ec.EndOfTaxYear={2} AND ep.DirectorStatus=0", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // The same recalculation for employees with a non-zero director status, using the
            // cumulative fields held for their periods as an employee.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeeCumulative ec, sgtbl_EmployeePersonal ep SET EmpEarnsToLEL1=INT(NICEarnsToLELAsEE-EmpEarnsToLEL2-EmpEarnsToLEL3-EmpEarnsToLEL4), EmpEarnsToET1=INT(NICEarnsToETAsEE-EmpEarnsToET2-EmpEarnsToET3-EmpEarnsToET4), EmpEarnsToUAP1=INT(NICEarnsToUAPAsEE-EmpEarnsToUAP2-EmpEarnsToUAP3-EmpEarnsToUAP4), EmpEarnsToUEL1=INT(NICEarnsToUELAsEE-EmpEarnsToUEL2-EmpEarnsToUEL3-EmpEarnsToUEL4), TotalContrib1=DirERNICAsEE+DirEENICAsEE-DirEERebateAsEE-DirERRebateAsEE-TotalContrib2-TotalContrib3-TotalContrib4, EmpContrib1=DirEENICAsEE-DirEERebateAsEE-EmpContrib2-EmpContrib3-EmpContrib4 WHERE ep.Reference=ec.Reference AND ec.Reference=p14.Reference AND ec.EndOfTaxYear={2} AND ep.DirectorStatus>0", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Rebuilds the scratch table with one row per selected employee holding a current
            // director category. GrossForNIC, SCONRef and the two contributions carry real values;
            // the other earnings, band, fraction and allocation columns are seeded from
            // DirGrossCur or 0 and are reset further down before use.
            sql.AppendFormat("SELECT ec.Reference, DirNICatCurrent As NICat, '' As SCONRef, DirGrossCur As GrossForNIC, DirGrossCur As EarnsToLEL, DirGrossCur As EarnsToET, DirGrossCur As EarnsToUAP, DirGrossCur As EarnsToUEL, DirEENICCur+DirERNICCur-DirEERebateCur-DirERRebateCur As TotalContribution, DirEENICCur-DirEERebateCur As EeContribution, DirGrossCur As ProRataFraction, DirGrossCur As BandToLEL, DirGrossCur As BandToET, DirGrossCur As BandToUAP, DirGrossCur As BandToUEL, 0 As PriorityOrder, DirGrossCur As AllocatedEarnings INTO {0}.{1} FROM sgtbl_EmployeeCumulative ec, sgtbl_EeRepSeln es WHERE ec.Reference=es.Reference AND es.UserID={3} AND ec.EndOfTaxYear={2} AND ec.DirNICatCurrent<>''", "{0}", tableName2, dteEndDate.ToString(), userID);
            sqlCommands.Add(sql.ToString());

            for (int iIndex = 1; iIndex < NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Adds up to three earlier categories from the numbered previous-category fields;
                // the loop stops one below the slot count, giving at most four rows per employee
                // including the current one. Columns not inserted stay null until the reset below.
                sql.AppendFormat("INSERT INTO {0}.{1} (Reference, NICat, SCONRef, GrossForNIC, TotalContribution, EeContribution) SELECT ec.Reference, DirNICatPrv{2}, '', DirGrossPrv{2}, DirEENICPrv{2}+DirERNICPrv{2}-DirEERebatePrv{2}-DirERRebatePrv{2}, DirEENICPrv{2}-DirEERebatePrv{2} FROM sgtbl_EmployeeCumulative ec, sgtbl_EeRepSeln es WHERE ec.Reference=es.Reference AND es.UserID={4} AND ec.EndOfTaxYear={3} AND ec.DirNICatPrv{2}<>''", "{0}", tableName2, iIndex, dteEndDate.ToString(), userID);
                sqlCommands.Add(sql.ToString());
            }

            sql.Remove(0, sql.Length);
            // Takes the contracted-out reference from the update-status record whose pay-history
            // row has the same category.
            sql.AppendFormat("UPDATE {0}.{1} pt, sgtbl_UpdateStatus ud, sgtbl_PayValuesHistory pv SET pt.SCONRef=ud.SCONRef WHERE ud.Reference=pt.Reference AND ud.HistoryRef=pv.HistoryRef AND pv.NICat=pt.NICat", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // As with the pay-history rows, only categories F, G and S keep a reference.
            sql.AppendFormat("UPDATE {0}.{1} pt SET SCONRef='' WHERE NICat<>'F' AND NICat<>'G' AND NICat<>'S'", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Resets all working columns on every row, the inserted ones included, so each row
            // starts with a fraction of 1 and nothing allocated.
            sql.AppendFormat("UPDATE {0}.{1} SET EarnsToLEL=0, EarnsToET=0, EarnsToUAP=0, EarnsToUEL=0, ProRataFraction=1, BandToLEL=0, BandToET=0, BandToUAP=0, BandToUEL=0, PriorityOrder=0, AllocatedEarnings=0", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Pro-rates the bands for directorships that began after the tax-year start, except on
            // annual pay. Within 363 days the fraction is the remaining weeks over 52: starting 15
            // days in, (15+1)/7+0.49 rounds to 3, giving (52-3+1)/52, that is 50/52; a later start
            // gives 1/52.
            sql.AppendFormat("UPDATE {0}.{1} pt, sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed SET ProRataFraction=IIF(ep.DateDirShipBegan<={2}+363, (52-ROUND((ep.DateDirShipBegan-{2}+1)/7+0.49)+1)/52, 1/52) WHERE ep.Reference=pt.Reference AND ed.Reference=ep.Reference AND ep.DateDirshipBegan>{2} AND STRCOMP(UCASE(ed.PaymentPeriod),'ANNUALLY')<>0", "{0}", tableName2, dteStartDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Each band value is the threshold times the fraction, rounded up unless the
            // fractional part is below 0.001: 100.2 gives Round(100.699), which is 101, while
            // 100.0 gives Round(100.499), which is 100. BandIndex 1 supplies the lower limit for
            // every row.
            sql.AppendFormat("UPDATE {0}.{1}, sgtbl_NatInsBand nb SET BandToLEL=Round((BandFrom*ProRataFraction)+0.5-0.001) WHERE nb.EndOfTaxYear={2} AND BandIndex=1", "{0}", tableName2, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Earnings threshold from BandIndex 2 when it carries that description; the next
            // statement replaces it wherever a primary threshold row matches.
            sql.AppendFormat("UPDATE {0}.{1}, sgtbl_NatInsBand nb SET BandToET=Round((BandFrom*ProRataFraction)+0.5-0.001) WHERE nb.EndOfTaxYear={2} AND BandIndex=2 AND BandDescription='Earnings Threshold'", "{0}", tableName2, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Primary threshold by year: indexes 2 or 3 described as Primary Threshold for earlier
            // year ends, index 2 described as Primary/Secondary Threshold in any year, and index 4
            // described as Directors Primary Threshold for later year ends. Running after the
            // previous update, it overrides that value.
            sql.AppendFormat("UPDATE {0}.{1}, sgtbl_NatInsBand nb SET BandToET=Round((BandFrom*ProRataFraction)+0.5-0.001) WHERE nb.EndOfTaxYear={2} AND ((EndOfTaxYear <= #2022-04-05# AND (BandIndex=3 OR BandIndex=2) AND BandDescription='Primary Threshold') OR (BandDescription='Primary/Secondary Threshold' AND BandIndex = 2) OR (EndOfTaxYear >= #2023-04-05# AND BandDescription='Directors Primary Threshold' AND BandIndex=4))", "{0}", tableName2, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // When no band row carries this description, BandToUAP stays 0 and the upper accrual
            // band is skipped below.
            sql.AppendFormat("UPDATE {0}.{1}, sgtbl_NatInsBand nb SET BandToUAP=Round((BandFrom*ProRataFraction)+0.5-0.001) WHERE nb.EndOfTaxYear={2} AND BandDescription='Upper Accrual Point'", "{0}", tableName2, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // The upper limit comes from the highest BandIndex for the year end.
            sql.AppendFormat("UPDATE {0}.{1}, sgtbl_NatInsBand nb SET BandToUEL=Round((BandFrom*ProRataFraction)+0.5-0.001) WHERE nb.EndOfTaxYear={2} AND BandIndex IN (SELECT MAX(BandIndex) FROM sgtbl_NatInsBand nb1 WHERE nb1.EndOfTaxYear={2})", "{0}", tableName2, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Turns cumulative thresholds into band widths; the assignments run from the top down
            // so each subtracts a value not yet changed. LEL 6240, ET 8000, UAP 40040 and UEL
            // 50000 give widths 6240, 1760, 32040 and 9960.
            sql.AppendFormat("UPDATE {0}.{1} SET BandToUEL=BandToUEL-BandToUAP, BandToUAP=BandToUAP-BandToET, BandToET=BandToET-BandToLEL WHERE BandToUAP>0", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Without an upper accrual point the upper band spans from the earnings threshold, so
            // ET 8000 and UEL 50000 give a width of 42000.
            sql.AppendFormat("UPDATE {0}.{1} SET BandToUEL=BandToUEL-BandToET, BandToET=BandToET-BandToLEL WHERE BandToUAP=0", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            // Decide the order in which NI categories should be sorted according to the Generic Primary Order. 
            for (int iIndex = 1; iIndex <= szPriorityOrder.Length; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Ranks the director rows with the same list and rules used for the summed
                // pay-history rows.
                sql.AppendFormat("UPDATE {0}.{1} SET PriorityOrder={2} WHERE STRCOMP(NICat,'{3}')=0", "{0}", tableName2, iIndex, szPriorityOrder[(iIndex - 1)]);
                sqlCommands.Add(sql.ToString());
            }

            if (processDate < APPValidUntilDate)
            {
                sql.Remove(0, sql.Length);
                // Same category A override as for the pay-history rows, applied before compaction
                // so it affects the final order.
                sql.AppendFormat("UPDATE {0}.{1} t1, sgtbl_EmployeeCumulative ec SET PriorityOrder=4 WHERE NICat='A' AND ec.EndOfTaxYear={2} AND ec.Reference=t1.Reference AND ec.DirHasAPP<>0", "{0}", tableName2, dteEndDate.ToString());
                sqlCommands.Add(sql.ToString());
            }

            for (int iIndex = 1; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Compacts the director ranks to 1 to 4 per employee, which the allocation loop
                // below steps through.
                sql.AppendFormat("UPDATE {0}.{1} pt SET PriorityOrder={2} WHERE PriorityOrder IN (SELECT MIN(PriorityOrder) FROM {0}.{1} pt1 WHERE pt1.Reference=pt.Reference AND PriorityOrder>{3})", "{0}", tableName2, iIndex, iIndex - 1);
                sqlCommands.Add(sql.ToString());
            }

            for (int iIndex = 1; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Per rank, each band is filled from AllocatedEarnings, the running total already
                // placed. The first statement of each pair fills the band to its top when
                // GrossForNIC goes past it; the second places what is left when the gross ends
                // inside the band.
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToLEL=BandToLEL-AllocatedEarnings, AllocatedEarnings=BandToLEL WHERE GrossForNIC > BandToLEL AND AllocatedEarnings<BandToLEL AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToLEL=GrossForNIC-AllocatedEarnings, AllocatedEarnings=GrossForNIC WHERE GrossForNIC-AllocatedEarnings > 0 AND AllocatedEarnings<BandToLEL AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToET=BandToLEL+BandToET-AllocatedEarnings, AllocatedEarnings=BandToLEL+BandToET WHERE GrossForNIC > BandToET+BandToLEL AND AllocatedEarnings<BandToET+BandToLEL AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToET=GrossForNIC-AllocatedEarnings, AllocatedEarnings=GrossForNIC WHERE GrossForNIC-AllocatedEarnings > 0 AND AllocatedEarnings<BandToET+BandToLEL AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                // The upper accrual band is used only when BandToUAP is positive; otherwise
                // earnings go from the earnings threshold straight into the upper band.
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToUAP=BandToLEL+BandToET+BandToUAP-AllocatedEarnings, AllocatedEarnings=BandToLEL+BandToET+BandToUAP WHERE GrossForNIC > BandToUAP+BandToET+BandToLEL AND AllocatedEarnings<BandToUAP+BandToET+BandToLEL AND BandToUAP>0 AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToUAP=GrossForNIC-AllocatedEarnings, AllocatedEarnings=GrossForNIC WHERE GrossForNIC-AllocatedEarnings > 0 AND AllocatedEarnings<BandToUAP+BandToET+BandToLEL AND BandToUAP>0 AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToUEL=BandToLEL+BandToET+BandToUAP+BandToUEL-AllocatedEarnings, AllocatedEarnings=BandToLEL+BandToET+BandToUAP+BandToUEL WHERE GrossForNIC > BandToUEL+BandToUAP+BandToET+BandToLEL AND AllocatedEarnings<BandToUEL+BandToUAP+BandToET+BandToLEL AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("UPDATE {0}.{1} SET EarnsToUEL=GrossForNIC-AllocatedEarnings, AllocatedEarnings=GrossForNIC WHERE GrossForNIC-AllocatedEarnings > 0 AND AllocatedEarnings<BandToUEL+BandToUAP+BandToET+BandToLEL AND PriorityOrder={2}", "{0}", tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                // Carries the running total to the next rank and adds this rank's gross to it, so
                // later categories continue up the same bands. With widths 6240 and 1760 and no
                // UAP, a first category of 5000 gets 5000 to LEL; a second of 4000 then has gross
                // 9000 and gets 1240 to LEL, 1760 to ET and 1000 to the upper band. If there is no
                // row at the next rank, nothing is carried.
                sql.AppendFormat("UPDATE {0}.{1} p1, {0}.{1} p2 SET p1.AllocatedEarnings=p2.AllocatedEarnings, p1.GrossForNIC=p1.GrossForNIC+p2.GrossForNIC WHERE p1.Reference=p2.Reference AND p1.PriorityOrder={2} AND p2.PriorityOrder={3}", "{0}", tableName2, iIndex + 1, iIndex);
                sqlCommands.Add(sql.ToString());
            }

            sql.Remove(0, sql.Length);
            // Truncates the allocated earnings to whole units before they are compared and merged.
            sql.AppendFormat("UPDATE {0}.{1} SET EarnsToLEL=INT(EarnsToLEL), EarnsToET=INT(EarnsToET), EarnsToUAP=INT(EarnsToUAP), EarnsToUEL=INT(EarnsToUEL)", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // A row whose earnings stay below the lower limit and reach no higher band is folded
            // into the next-ranked row of the same employee, adding its contributions and LEL
            // earnings there, then given an empty category so the DELETE below removes it.
            sql.AppendFormat("UPDATE {0}.{1} t1, {0}.{1} t2 SET t1.TotalContribution=t1.TotalContribution+t2.TotalContribution, t1.EeContribution=t1.EeContribution+t2.EeContribution, t1.EarnsToLEL=t1.EarnsToLEL+t2.EarnsToLEL, t2.NICat='' WHERE t2.EarnsToLEL<t2.BandToLEL AND t2.EarnsToET=0 AND t2.EarnsToUAP=0 AND t2.EarnsToUEL=0 AND t1.Reference=t2.Reference AND t1.PriorityOrder=t2.PriorityOrder+1", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            sql.AppendFormat("DELETE FROM {0}.{1} WHERE NICat=''", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // A remaining first-ranked row below the lower limit with no contributions reports
            // zero LEL earnings.
            sql.AppendFormat("UPDATE {0}.{1} p14 SET EarnsToLEL=0 WHERE EarnsToLEL<BandToLEL AND EarnsToET=0 AND EarnsToUAP=0 AND EarnsToUEL=0 AND TotalContribution=0 AND PriorityOrder=1", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            for (int iIndex = 1; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Adds director figures into the slot that already holds the same category and
                // reference, then blanks the category so the following DELETE removes the row;
                // each row can therefore be merged into one slot only.
                sql.AppendFormat("UPDATE {0}.{1} t1, {0}.{2} t2 SET t1.TotalContrib{3}=t1.TotalContrib{3}+t2.TotalContribution, t1.EmpContrib{3}=t1.EmpContrib{3}+t2.EeContribution, t1.EmpEarnsToLEL{3}=t1.EmpEarnsToLEL{3}+t2.EarnsToLEL, t1.EmpEarnsToET{3}=t1.EmpEarnsToET{3}+t2.EarnsToET, t1.EmpEarnsToUAP{3}=t1.EmpEarnsToUAP{3}+t2.EarnsToUAP, t1.EmpEarnsToUEL{3}=t1.EmpEarnsToUEL{3}+t2.EarnsToUEL, t2.NICat='' WHERE t1.Reference=t2.Reference AND t1.NICat{3}=t2.NICat AND t1.SCONRef{3}=t2.SCONRef", "{0}",
                                    tableName, tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("DELETE FROM {0}.{1} WHERE NICat=''", "{0}", tableName2);
                sqlCommands.Add(sql.ToString());
            }


            for (int iIndex = 1; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Each pass puts the employee's lowest-ranked remaining director row into slot i
                // when that slot is still '', then removes it; employees whose slot i is already
                // filled keep their rows for the next pass.
                sql.AppendFormat("UPDATE {0}.{1} p14, {0}.{2} pt SET NICat{3}=NICat, SCONRef{3}=SCONRef, TotalContrib{3}=TotalContribution, EmpContrib{3}=EeContribution, EmpEarnsToLEL{3}=EarnsToLEL, EmpEarnsToET{3}=EarnsToET, EmpEarnsToUAP{3}=EarnsToUAP, EmpEarnsToUEL{3}=EarnsToUEL, pt.NICat='' WHERE p14.Reference=pt.Reference AND p14.NICat{3}='' AND pt.PriorityOrder IN (SELECT TOP 1 PriorityOrder FROM {0}.{2} pt2 WHERE pt2.Reference=pt.Reference ORDER BY PriorityOrder)", "{0}", tableName, tableName2, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                sql.AppendFormat("DELETE FROM {0}.{1} WHERE NICat=''", "{0}", tableName2);
                sqlCommands.Add(sql.ToString());
            }

            sql.Remove(0, sql.Length);
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Sums SSP per selected employee over pay-history rows in the year whose tax month has
            // a positive recovered amount in that year's statutory funding record; tax months
            // outside 1 to 12 never match.
            sql.AppendFormat("SELECT pvh.Reference, SUM(pvh.SSPPaid) As SSPPaid INTO {0}.{1} FROM sgtbl_PayValuesHistory pvh, sgtbl_UpdateStatus up, sgtbl_StatutoryFunding sf, sgtbl_EeRepSeln es WHERE up.Reference=es.Reference AND es.UserID={4} AND up.HistoryRef=pvh.HistoryRef AND pvh.ProcessDate >= {2} AND pvh.ProcessDate <= {3} AND sf.EndOfTaxYear={3} AND ((TaxMonth=1 And SSPRecoveredM1>0) OR (TaxMonth=2 AND SSPRecoveredM2>0) OR (TaxMonth=3 AND SSPRecoveredM3>0) OR (TaxMonth=4 AND SSPRecoveredM4>0) OR (TaxMonth=5 AND SSPRecoveredM5>0) OR (TaxMonth=6 AND SSPRecoveredM6>0) OR (TaxMonth=7 AND SSPRecoveredM7>0) OR (TaxMonth=8 AND SSPRecoveredM8>0) OR (TaxMonth=9 AND SSPRecoveredM9>0) OR (TaxMonth=10 AND SSPRecoveredM10>0) OR (TaxMonth=11 AND SSPRecoveredM11>0) OR (TaxMonth=12 AND SSPRecoveredM12>0)) GROUP BY pvh.Reference", "{0}", tableName2, dteStartDate.ToString(), dteEndDate.ToString(), userID);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // Employees with no qualifying SSP rows keep the 0 set earlier.
            sql.AppendFormat("UPDATE {0}.{1} p14, {0}.{2} pt SET p14.SSPPaid=pt.SSPPaid WHERE pt.Reference=p14.Reference", "{0}", tableName, tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            sql.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName2);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // A first slot with category X carries no earnings or total contribution.
            sql.AppendFormat("UPDATE {0}.{1} p14 SET SCONRef1='', EmpEarnsToLEL1=0, EmpEarnsToET1=0, EmpEarnsToUAP1=0, EmpEarnsToUEL1=0, TotalContrib1=0 WHERE NICat1='X'", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            sql.Remove(0, sql.Length);
            // A first slot whose figures are all zero is shown as category X with no reference.
            sql.AppendFormat("UPDATE {0}.{1} p14 SET NICat1='X', SCONRef1='' WHERE EmpEarnsToLEL1=0 AND EmpEarnsToET1=0 AND EmpEarnsToUAP1=0 AND EmpEarnsToUEL1=0 AND TotalContrib1=0", "{0}", tableName);
            sqlCommands.Add(sql.ToString());

            for (int iIndex = 1; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Only categories F, G and S keep a contracted-out reference in the final slots.
                sql.AppendFormat("UPDATE {0}.{1} p14 SET SCONRef{2}='' WHERE NICat{2}<>'F' AND NICat{2}<>'G' AND NICat{2}<>'S'", "{0}", tableName, iIndex);
                sqlCommands.Add(sql.ToString());

                sql.Remove(0, sql.Length);
                // Any slot with category X carries no reference, earnings or total contribution.
                sql.AppendFormat("UPDATE {0}.{1} p14 SET SCONRef{2}='', EmpEarnsToLEL{2}=0, EmpEarnsToET{2}=0, EmpEarnsToUAP{2}=0, EmpEarnsToUEL{2}=0, TotalContrib{2}=0 WHERE NICat{2}='X'", "{0}", tableName, iIndex);
                sqlCommands.Add(sql.ToString());
            }

            for (int iIndex = 2; iIndex <= NumberOfNICategoriesInYear; iIndex++)
            {
                sql.Remove(0, sql.Length);
                // Slots 2 to 4 left with no category and no reference take Amount, which is null
                // because no statement writes it, so unused slots show empty figures rather than
                // 0.
                sql.AppendFormat("UPDATE {0}.{1} p14 SET EmpEarnsToLEL{2}=Amount, EmpEarnsToET{2}=Amount, EmpEarnsToUAP{2}=Amount, EmpEarnsToUEL{2}=Amount, TotalContrib{2}=Amount, EmpContrib{2}=Amount WHERE NICat{2}='' AND SCONRef{2}=''", "{0}", tableName, iIndex);
                sqlCommands.Add(sql.ToString());
            }

            sql.Remove(0, sql.Length);
            // Employees who left before the year end have their tax and P45 totals set to Amount,
            // that is null.
            sql.AppendFormat("UPDATE {0}.{1} p14, sgtbl_EmployeePersonal ep SET TaxGrossTD=Amount, TotalTaxTD=Amount, P45Gross=Amount, P45Tax=Amount WHERE ep.Reference=P14.Reference AND ep.WorkEndDate<{2}", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());


            sql.Remove(0, sql.Length);
            // Replaces each slot's category code with its display letter; with the left joins, a
            // code missing from the category table becomes null.
            sql.AppendFormat("UPDATE ((({0}.{1} p14 LEFT JOIN sgtbl_NatInsCategory ni1 ON p14.NICat1=ni1.NICategory) LEFT JOIN sgtbl_NatInsCategory ni2 ON p14.NICat2=ni2.NICategory) LEFT JOIN sgtbl_NatInsCategory ni3 ON p14.NICat3=ni3.NICategory) LEFT JOIN sgtbl_NatInsCategory ni4 ON p14.NICat4=ni4.NICategory SET NICat1=ni1.NIDisplayLetter, NICat2=ni2.NIDisplayLetter, NICat3=ni3.NIDisplayLetter, NICat4=ni4.NIDisplayLetter", "{0}", tableName, dteEndDate.ToString());
            sqlCommands.Add(sql.ToString());

            return sqlCommands;
        }
    }
}
