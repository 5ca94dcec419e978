namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    using System;
    using System.Text;
    using System.Collections.Generic;

    using Sage.Query.Engine.Model;

    #region Documentation
    /// <summary>
    /// Class RuleCoinageHeading. Creates a table to be used as the basis of the report header - showing the denomination
    /// of individual coins in the cash analysis report.
    /// </summary>
    #endregion
    internal class RuleCoinageHeading : RuleBase
    {
        protected override bool IsTableRelevant(Sage.Query.Engine.Model.ITable originalQueryTable)
        {
            bool bRelevant = false;
            // Applies to the coinage heading view and any tmp_ copy of it, case-insensitively.
            if (originalQueryTable.Name.ToLower() == "view_coinageheading" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_coinageheading"))
            {
                bRelevant = true;
            }
            return bRelevant;
        }  
      
        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();
            StringBuilder stmt = new StringBuilder();

            stmt.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Create the temporary coinage heading table, with one record and 12 fields
            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat("CREATE TABLE {0}.{1} (",
                PLACEHOLDER_SQL_CLAUSE, tableName);

            for (int i = 1; i <= RuleCoinageHeading.NoOfCoinageTypes; i++)
            {
                if (i > 1)
                    stmt.Append(", ");

                // Five characters allow labels such as "£ 50" or " 50p"; STR puts a leading space
                // before positive numbers.
                stmt.AppendFormat("CashHeading{0} VARCHAR(5)", i);
            }
            stmt.Append(")");
            sqlStatements.Add(stmt.ToString());


            // Insert a record into this table - only required to enable the update statement to work
            stmt.Remove(0, stmt.Length);
            // An UPDATE on its own has no row to change, so one empty row is inserted first.
            stmt.AppendFormat("INSERT INTO  {0}.{1} (CashHeading1) VALUES ('')",
                PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());


            // Set the visible coinage to show Pennies or Pounds
            for (int i = 1; i <= RuleCoinageHeading.NoOfCoinageTypes; i++)
            {
                stmt.Remove(0, stmt.Length);
                // Heading i uses the same i-th-largest shown coin selection as the cash analysis,
                // so the headings line up with its columns. Values below 1 show as pence and
                // others as whole pounds, e.g. 0.2 becomes " 20p".
                stmt.AppendFormat(@"UPDATE {0}.{1} ch, sgtbl_coinanalysis ca SET CashHeading{2}=IIF(CoinValue<1,STR(INT(CoinValue*100)) & 'p','£' & STR(INT(CoinValue))) WHERE ca.CoinValue IN (SELECT TOP {2} CoinValue FROM sgtbl_coinanalysis cb WHERE cb.ShowCoinFlag=1 ORDER BY cb.CoinValue DESC)",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i);
 
                if(i>1)
                {
                    stmt.AppendFormat(@" AND CoinValue NOT IN (SELECT TOP {0} CoinValue FROM sgtbl_coinanalysis cc WHERE cc.ShowCoinFlag=1 ORDER BY cc.CoinValue DESC)", i-1);
                }
                sqlStatements.Add(stmt.ToString());
            }

            ProcessStatements(sqlStatements);
            return true;
        }  
 
        private const int NoOfCoinageTypes = 12;
    }

}
