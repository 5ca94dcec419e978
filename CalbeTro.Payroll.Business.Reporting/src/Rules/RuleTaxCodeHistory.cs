/*
 * Sets each employee's tax code and week 1 basis flag to the values in force on the context's
 * process date, for queries that read the deduction analysis, ad hoc report, employee, employee
 * car or P14 views. CreateTemporaryTable builds an ordered list of SQL statements and hands it to
 * ProcessStatements. The statements drop and create a work table, fill it from tax code history,
 * copy its values into sgtbl_EmployeeDetails and then drop it again.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleTaxCodeHistory : RuleBase
    {
        protected override bool IsTableRelevant(Sage.Query.Engine.Model.ITable originalQueryTable)
        {
            bool bRelevant = false;

            // Names are lower-cased, so matching ignores case; each view matches either exactly or
            // as the start of a tmp_ name, so tmp_view_p14 followed by any suffix also counts.
            if ((originalQueryTable.Name.ToLower() == "view_deductionanalysis") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_deductionanalysis")) ||
                (originalQueryTable.Name.ToLower() == "view_adhocreport") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_adhocreport")) ||
                (originalQueryTable.Name.ToLower() == "view_employeecars") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_employeecars")) ||
                (originalQueryTable.Name.ToLower() == "view_employees") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_employees")) ||
                (originalQueryTable.Name.ToLower() == "view_employees_core") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_employees_core")) ||
                (originalQueryTable.Name.ToLower() == "view_p14") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_p14")))
            {
                bRelevant = true;
            }

            return bRelevant;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> statements = new List<string>();
            StringBuilder sbStatement = new StringBuilder();

            // Drop
            sbStatement.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            statements.Add(sbStatement.ToString());
            // Clearing the builder after each Add lets one StringBuilder produce every statement
            // in turn.
            sbStatement.Remove(0, sbStatement.Length);

            // Create
            sbStatement.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, TaxCode TEXT, TaxCodeDate DATETIME, Wk1BasisFlag INTEGER)", "{0}", tableName);
            statements.Add(sbStatement.ToString());
            sbStatement.Remove(0, sbStatement.Length);

            // Populate
            sbStatement.AppendFormat("INSERT INTO {0}.{1}(TaxCodeDate, Reference, Wk1BasisFlag, TaxCode) SELECT " +
                "`tch`.`TaxCodeDate`, `tch`.`Reference`, `tch`.`Wk1BasisFlag`, `tch`.`TaxCode` " +
                "FROM sgtbl_TaxCodeHistory AS tch," + // Process date starts here
                "(SELECT MAX(TaxCodeDate) AS MyTaxCodeDate, i.Reference " +
                "FROM sgtbl_TaxCodeHistory i " +
                "WHERE TaxCodeDate <= #{2}/{3}/{4}# " +
                "GROUP BY i.Reference) j " + // Process date ends here
                "WHERE tch.Reference = j.Reference AND tch.TaxCodeDate = j.MyTaxCodeDate",
                "{0}", tableName, _context.ProcessDate.Year, _context.ProcessDate.Month, _context.ProcessDate.Day);
            // The inner query finds each reference's latest TaxCodeDate on or before the process
            // date, written as a #year/month/day# literal, and the join fetches that row; two rows
            // sharing that date would both be inserted.
            statements.Add(sbStatement.ToString());
            sbStatement.Remove(0, sbStatement.Length);

            // Populate anything left over (process date before joining date)
            sbStatement.AppendFormat("INSERT INTO {0}.{1}(TaxCodeDate, Reference, Wk1BasisFlag, TaxCode) SELECT " +
                "`tch`.`TaxCodeDate`, `tch`.`Reference`, `tch`.`Wk1BasisFlag`, `tch`.`TaxCode` " +
                "FROM sgtbl_TaxCodeHistory AS tch," + // Earliest date on record as long as not already exists
                "(SELECT MIN(TaxCodeDate) AS MyTaxCodeDate, i.Reference " +
                "FROM sgtbl_TaxCodeHistory i " +
                "GROUP BY i.Reference) j " + // Earliest date on record as long as not already exists
                "WHERE tch.Reference = j.Reference AND tch.TaxCodeDate = j.MyTaxCodeDate AND tch.Reference NOT IN (SELECT Reference FROM {0}.{1})",
                "{0}", tableName, _context.ProcessDate.Year, _context.ProcessDate.Month, _context.ProcessDate.Day);
            // This must run after the first insert: the NOT IN test skips references already
            // filled, leaving only those whose history all falls after the process date, and these
            // get their earliest row.
            statements.Add(sbStatement.ToString());
            sbStatement.Remove(0, sbStatement.Length);

            // Update table
            sbStatement.AppendFormat("UPDATE sgtbl_EmployeeDetails ed, {0}.{1} mt " +
                "SET ed.Wk1BasisFlag = mt.Wk1BasisFlag, ed.TaxCode = mt.TaxCode " +
                "WHERE mt.Reference = ed.Reference; ",
                "{0}", tableName);
            // Every employee with a row in the work table has Wk1BasisFlag and TaxCode
            // overwritten; employees with no tax code history keep their current values.
            statements.Add(sbStatement.ToString());
            sbStatement.Remove(0, sbStatement.Length);

            // Drop
            sbStatement.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            statements.Add(sbStatement.ToString());

            ProcessStatements(statements);

            return false; // Not release connection
        }
    }
}
