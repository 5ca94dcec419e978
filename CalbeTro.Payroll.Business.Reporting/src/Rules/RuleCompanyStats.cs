/*
 * Builds a company statistics table of nineteen labelled rows, each counting matching records
 * split into weekly, fortnightly, four-weekly and monthly pay-period columns, plus a total.
 * IsTableRelevant decides by name whether a query table is handled here. CreateTemporaryTable then
 * prepares the whole list of SQL statements and passes it to ProcessStatements in one batch. Each
 * StatsEntry supplies a row label, a row index, a FROM list and a WHERE fragment. The statements
 * for each entry follow a fixed insert, select-into, update, drop order through a scratch table
 * named after the target with a _tmp suffix.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleCompanyStats : RuleBase
    {
        /// <summary>
        /// Describes one statistics row: the label and index written into the target table, the
        /// FROM list whose aliases (ed, ep, ah) the filter refers to, and a WHERE fragment that may
        /// contain {0} for the date literal. Outside code can only read these values.
        /// </summary>
        internal class StatsEntry
        {
            public StatsEntry(string rowDescription, int rowIndex, string table, string filterString)
            {
                _description = rowDescription;
                _index = rowIndex;
                _table = table;
                _filter = filterString;
            }

            public string RowDescription
            {
                get { return _description; }
            }

            public int RowIndex
            {
                get { return _index; }
            }

            public string Table
            {
                get { return _table; }
            }

            public string FilterString
            {
                get { return _filter; }
            }

            protected string _description;
            protected int _index;
            protected string _table;
            protected string _filter;
        }

        /// <summary>
        /// Lowers the name before comparing, so matching ignores case. It accepts the exact view
        /// name or any name that starts with the tmp_ prefix, so tmp_view_companystats2 also
        /// qualifies.
        /// </summary>
        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            var retVal = false;

            if (originalQueryTable.Name.ToLower() == "view_companystats" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_companystats"))
            {
                retVal = true;
            }

            return retVal;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            // Each RowIndex must be unique, because the per-entry UPDATE matches target and
            // scratch rows on RowIndex alone.
            StatsEntry[] statsEntries = {
                new StatsEntry("Have Left", 1, "sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed", "WorkEndDate IS NOT NULL AND ed.Reference=ep.Reference"),
                new StatsEntry("Current", 2, "sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed", "WorkEndDate IS NULL AND ed.Reference=ep.Reference"),
                new StatsEntry("Sickness", 3, "sgtbl_AbsenceHistory ah, sgtbl_EmployeeDetails ed", "AbsStartDate<={0} AND AbsEndDate >={0} AND AbsCategory=0 AND ed.Reference=ah.Reference"),
                new StatsEntry("Holiday Booked", 4, "sgtbl_AbsenceHistory ah, sgtbl_EmployeeDetails ed", "AbsStartDate<={0} AND AbsEndDate >={0} AND AbsCategory=1 AND AbsenceType='BOOKED' AND ed.Reference=ah.Reference"),
                new StatsEntry("Holiday Taken", 5, "sgtbl_AbsenceHistory ah, sgtbl_EmployeeDetails ed", "AbsStartDate<={0} AND AbsEndDate >={0} AND AbsCategory=1 AND AbsenceType='TAKEN' AND ed.Reference=ah.Reference"),
                new StatsEntry("Absent", 6, "sgtbl_AbsenceHistory ah, sgtbl_EmployeeDetails ed", "AbsStartDate<={0} AND AbsEndDate >={0} AND AbsCategory=2 AND ed.Reference=ah.Reference"),
                new StatsEntry("On Hold", 7, "sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed", "PayStatus=1 AND ed.Reference=ep.Reference"),
                new StatsEntry("Cash", 8, "sgtbl_EmployeeDetails ed", "PaymentMethod='Cash'"),
                new StatsEntry("Cheque", 9, "sgtbl_EmployeeDetails ed", "PaymentMethod='Cheque'"),
                new StatsEntry("BACS", 10, "sgtbl_EmployeeDetails ed", "PaymentMethod='BACS'"),
                new StatsEntry("Direct BACS", 11, "sgtbl_EmployeeDetails ed", "PaymentMethod='Direct BACS'"),
                new StatsEntry("Credit Transfer", 12, "sgtbl_EmployeeDetails ed", "PaymentMethod='Credit Transfer'"),
                new StatsEntry("Male", 13, "sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed", "Gender='Male' AND ed.Reference=ep.Reference"),
                new StatsEntry("Female", 14, "sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed", "Gender='Female' AND ed.Reference=ep.Reference"),
                new StatsEntry("Director", 15, "sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed", "DirectorStatus>0 AND ed.Reference=ep.Reference"),
                new StatsEntry("Week1/Month1", 16, "sgtbl_EmployeeDetails ed", "Wk1BasisFlag=1"),
                new StatsEntry("Not Con/Out", 17, "sgtbl_EmployeeDetails ed", "NICont=0"),
                new StatsEntry("Con/Out", 18, "sgtbl_EmployeeDetails ed", "NICont=1"),
                new StatsEntry("Dispute", 19, "sgtbl_EmployeePersonal ep, sgtbl_EmployeeDetails ed", "PayStatus=2 AND ed.Reference=ep.Reference")
            };

            var statements = new List<string>();
            var date = new StringBuilder();
            var sb = new StringBuilder();
            var filterString = new StringBuilder();
            var statsTableName = tableName + "_tmp";

            // Builds a #year-month-day# literal from the process date without zero padding, so
            // month 4 and day 6 end in -4-6#. It replaces {0} in the absence filters, which count
            // absences that span that date.
            date.AppendFormat("#{0}-{1}-{2}#", _context.ProcessDate.Year, _context.ProcessDate.Month, _context.ProcessDate.Day);

            // Remove the existing temporary table.
            sb.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            // The "{0}" argument writes a literal {0} in front of the table name, so every
            // statement added to the list still carries that placeholder.
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            sb.AppendFormat("CREATE TABLE {0}.{1} (RowIndex INTEGER, Description TEXT, Week INTEGER, TwoWeek INTEGER, FourWeek Integer, Month INTEGER, Total INTEGER)", "{0}", tableName);
            statements.Add(sb.ToString());

            sb.Remove(0, sb.Length);
            // Dropping the scratch table before the loop lets the first SELECT ... INTO create it
            // afresh.
            sb.AppendFormat("DROP TABLE {0}.{1}", "{0}", statsTableName);
            statements.Add(sb.ToString());

            foreach (var record in statsEntries)
            {
                // Insert a default row value.
                filterString.Remove(0, filterString.Length);
                // Filters without {0} pass through unchanged. In the absence filters every {0}
                // becomes the date literal.
                filterString.AppendFormat(record.FilterString, date.ToString());

                sb.Remove(0, sb.Length);
                // Adds the labelled row first, with its count columns null. The UPDATE below then
                // has a row to match on RowIndex.
                sb.AppendFormat("INSERT INTO {0}.{1} (RowIndex, Description) VALUES ({2}, '{3}')",
                    new object[] { "{0}", tableName, record.RowIndex, record.RowDescription });
                statements.Add(sb.ToString());

                sb.Remove(0, sb.Length);
                // The SELECT ... INTO reads FROM the target table only to produce rows, so it
                // yields one row per row inserted so far. All of those rows carry the same
                // constant counts and this entry's RowIndex; for entry 3 that is three identical
                // rows. Each subquery counts matching records for one PaymentPeriod value.
                sb.AppendFormat("SELECT {5} As RowIndex, (SELECT COUNT(1) FROM {3} WHERE {4} AND PaymentPeriod='Weekly') As Week, (SELECT COUNT(1) FROM {3} WHERE {4} AND PaymentPeriod='Fortnightly') As TwoWeek, (SELECT COUNT(1) FROM {3} WHERE {4} AND PaymentPeriod='Four Weekly') As FourWeek, (SELECT COUNT(1) FROM {3} WHERE {4} AND PaymentPeriod='Monthly') As Month, (SELECT COUNT(1) FROM {3} WHERE {4} AND PaymentPeriod='Annually') As Annual INTO {0}.{1} FROM {0}.{2}",
                    new object[] { "{0}", statsTableName, tableName, record.Table, filterString.ToString(), record.RowIndex });
                statements.Add(sb.ToString());

                sb.Remove(0, sb.Length);
                // Joining on RowIndex means only this entry's target row receives the Week,
                // TwoWeek, FourWeek and Month counts.
                sb.AppendFormat("UPDATE {0}.{1} tp, {0}.{2} t2 SET tp.Week=t2.Week, tp.TwoWeek=t2.TwoWeek, tp.FourWeek=t2.FourWeek, tp.Month=t2.Month WHERE tp.RowIndex=t2.RowIndex",
                    new object[] { "{0}", tableName, statsTableName });
                statements.Add(sb.ToString());

                sb.Remove(0, sb.Length);
                // This drop is required, because the next entry's SELECT ... INTO creates the
                // scratch table again under the same name.
                sb.AppendFormat("DROP TABLE {0}.{1}", "{0}", statsTableName);
                statements.Add(sb.ToString());
            }

            // Update the total column.
            sb.Remove(0, sb.Length);
            // Runs once all rows are filled, so each row's Total is the sum of its four period
            // columns; for example 3+1+0+5 gives 9.
            sb.AppendFormat("UPDATE {0}.{1} cs SET cs.Total=cs.Week+cs.TwoWeek+cs.FourWeek+cs.Month", "{0}", tableName);
            statements.Add(sb.ToString());

            // The statements are only queued until this point, and the steps above depend on
            // running in the order they were added.
            ProcessStatements(statements);

            return true;
        }
    }
}
