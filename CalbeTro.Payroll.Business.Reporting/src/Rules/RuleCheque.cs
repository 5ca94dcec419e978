/*
 * Numbers cheques for employees paid by cheque whose rounded net pay is above zero. Each
 * employee's position among qualifying lower references is added to the company's FirstCheque. The
 * numbers are written into sgtbl_employeepayvalues2. Then the company's NextCheque is set to the
 * highest number issued and FirstCheque to the lowest, and the work table is dropped. When
 * FilterEmployees returns a filter, both the ranking and the row selection are limited to the
 * current user's employee selection. Any Employees.Reference range applies to both as well.
 */
namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    using System;
    using System.Text;
    using System.Collections.Generic;

    using Sage.Query.Engine.Model;
    using Sage.Reporting.Model;
    using CalbeTro.Payroll.Business.Reporting.Filters;

    #region Documentation
    /// <summary>
    /// Class RuleCheque. Builds a column of the cheque number for each employee paid by cheque, 
    /// where the current sequence is defined as the uninterrupted sequence of all Cheque payments.
    /// </summary>
    #endregion

    internal class RuleCheque : RuleBase
    {
        /// <summary>
        /// Matches view_currentpayvalues exactly or any name beginning with
        /// tmp_view_currentpayvalues, ignoring case.
        /// </summary>
        protected override bool IsTableRelevant(Sage.Query.Engine.Model.ITable originalQueryTable)
        {
            bool bRelevant = false;
            if (originalQueryTable.Name.ToLower() == "view_currentpayvalues" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_currentpayvalues"))
            {
                bRelevant = true;
            }
            return bRelevant;
        }  
      
        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();
            StringBuilder stmt = new StringBuilder();
            StringBuilder stmtFilter = new StringBuilder();
            string strJoin = "";
            string strJoin2 = "";

            // Prepare the filter used for selecting only matching cheque numbers.
            FilterEmployees filterEmployees = new FilterEmployees();
            string strFilter1 = filterEmployees.GetFilter(_query, _context);
            string strFilter2 = BuildEmployeeFilter();

            // The filter text itself is not inserted; a non-empty result only switches on the
            // joins to the user's selection. The two joins are needed because the inner count uses
            // alias ei and the outer query uses alias e1.
            if ((strFilter1 != null) && (strFilter1.Length > 0))
            {
                stmtFilter.AppendFormat(" AND es.UserID={0}", _context.UserID);
                strJoin = " RIGHT JOIN sgtbl_eerepseln es ON es.Reference=ei.Reference ";
                strJoin2 = " RIGHT JOIN sgtbl_eerepseln es ON es.Reference=e1.Reference ";
            }

            // stmtFilter is placed in both the inner count and the outer WHERE, so employees are
            // ranked by the same rules that select them.
            if (strFilter2.Length > 0)
            {
                stmtFilter.AppendFormat(" AND {0}", strFilter2);
            }

            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Create the temporary cheque number table
            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, ChequeNo INTEGER)",
                PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat(@"CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Prepare number of employees in cheque sequence for each employee.
            stmt.Remove(0, stmt.Length);
            // ChequeNo starts as a zero-based rank: the number of qualifying employees with a
            // lower reference. Qualifying references 3, 7 and 12 get 0, 1 and 2.
            stmt.AppendFormat("INSERT INTO {0}.{1} (Reference, ChequeNo) SELECT e2.Reference, (SELECT COUNT(1) FROM (sgtbl_employeepayvalues ei LEFT JOIN sgtbl_EmployeeDetails ed ON ed.Reference=ei.Reference) {2} WHERE ei.Reference < e2.Reference AND ei.RndNetPay > 0 AND ed.PaymentMethod='Cheque' {3}) FROM ((sgtbl_employeepayvalues e1 LEFT JOIN sgtbl_employeepayvalues e2 ON e1.Reference=e2.Reference) LEFT JOIN sgtbl_EmployeeDetails ed ON ed.Reference=e2.Reference) {4} WHERE e1.RndNetPay > 0 AND ed.PaymentMethod='Cheque' {3}",
                PLACEHOLDER_SQL_CLAUSE, tableName, strJoin, stmtFilter.ToString(), strJoin2);
            sqlStatements.Add(stmt.ToString());

            // Prepare the final cheque number for each employee.
            stmt.Remove(0, stmt.Length);
            // Turns ranks into cheque numbers. With FirstCheque 500 the example becomes 500, 501
            // and 502.
            stmt.AppendFormat("UPDATE {0}.{1}, sgtbl_CompanyDetails cd SET ChequeNo = ChequeNo+FirstCheque", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Update the ChequeNo column in the new view.
            stmt.Remove(0, stmt.Length);
            // Copies each employee's number into sgtbl_employeepayvalues2 by reference.
            stmt.AppendFormat(@"UPDATE {0}.sgtbl_employeepayvalues2 e2, {0}.{1} ea SET e2.ChequeNo=ea.ChequeNo WHERE ea.Reference = e2.Reference", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Update next cheque number.
            stmt.Remove(0, stmt.Length);
            // Sets NextCheque to the highest number issued, 502 in the example. With no qualifying
            // employees no row matches and the value is left as it was.
            stmt.AppendFormat("UPDATE {0}.sgtbl_CompanyDetails, {0}.{1} SET NextCheque=ChequeNo WHERE ChequeNo=(SELECT MAX(t1.ChequeNo) FROM {0}.{1} t1)",
                PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Fix the cheque number sequence.
            stmt.Remove(0, stmt.Length);
            // Sets FirstCheque to the lowest number issued, which equals the existing FirstCheque
            // whenever at least one cheque was numbered.
            stmt.AppendFormat("UPDATE {0}.sgtbl_CompanyDetails, {0}.{1} SET FirstCheque=ChequeNo WHERE ChequeNo=(SELECT MIN(t1.ChequeNo) FROM {0}.{1} t1)",
                PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            stmt.Remove(0, stmt.Length);
            // The work table is dropped only after its numbers have been copied and used for the
            // company totals.
            stmt.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            ProcessStatements(sqlStatements);
            return false;
        }

        /// <summary>
        /// Builds " ed.Reference &gt;= low AND ed.Reference &lt;= high" from an Employees.Reference
        /// criterion that has a state, or returns an empty string when none is found. The ed alias
        /// matches the sgtbl_EmployeeDetails join in both the inner and outer queries.
        /// </summary>
        private string BuildEmployeeFilter()
        {
            StringBuilder stmtFilter = new StringBuilder();
            if (_context.InitialCriteria != null)
            {
                foreach (ICriterion criteria in _context.InitialCriteria)
                {
                    if (criteria.ToString() == "Employees.Reference" && criteria.State != CriterionState.None)
                    {
                        int refLow = (criteria.Value as IBetweenCriterionValue<int>).LowValue;
                        int refHigh = (criteria.Value as IBetweenCriterionValue<int>).HighValue;
                        stmtFilter.AppendFormat(" ed.Reference >= {0} AND ed.Reference <= {1}", refLow, refHigh);
                    }
                }
            }
            return stmtFilter.ToString();
        }
    }
}
