/*
 * Breaks each employee's rounded net pay into quantities of up to 12 denominations, working from
 * the largest shown coin or note downwards. For each pass i, the i-th largest value with
 * ShowCoinFlag=1 and its MinReq are copied into slot i. A quantity is then taken from the
 * remaining pay, and its value is subtracted before the next pass, so each smaller denomination
 * sees only what is left. Finally the quantities and cash values are summed into Total and
 * TotalNetPay.
 */
namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    using System;
    using System.Text;
    using System.Collections.Generic;

    using Sage.Query.Engine.Model;

    #region Documentation

    /// <summary>
    /// Class RuleCashAnalysis. Takes the cash analysis view and splits it into each cash type
    /// </summary>
    #endregion

    internal class RuleCashAnalysis : RuleBase
    {
        protected override bool IsTableRelevant(Sage.Query.Engine.Model.ITable originalQueryTable)
        {
            bool bRelevant = false;
            if (originalQueryTable.Name.ToLower() == "view_cashanalysis" || originalQueryTable.Name.ToLower().StartsWith("tmp_view_cashanalysis"))
            {
                bRelevant = true;
            }
            return bRelevant;
        }  
      
        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();
            StringBuilder stmt = new StringBuilder();

            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat(@"DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString()); 

            //Create the new cash analysis table (Section, Reference, NetPay, NetPayRemain, Total, TotalNetPay, Qty1...12, CashValue1...12, MinReq1...12, CoinValue1...12
            stmt.Remove(0, stmt.Length);
            stmt.AppendFormat(@"CREATE TABLE {0}.{1} (Section INTEGER, Reference INTEGER, NetPay DOUBLE, NetPayRemain DOUBLE, Total INTEGER, TotalNetPay DOUBLE", PLACEHOLDER_SQL_CLAUSE, tableName);
            for (int i = 1; i <= RuleCashAnalysis.NoOfCoinageTypes; i++)
            {
                stmt.AppendFormat(@", Qty{0} INTEGER, CashValue{0} DOUBLE, CoinValue{0} DOUBLE, MinReq{0} INTEGER", i);
            }
            stmt.Append(")");
            sqlStatements.Add(stmt.ToString());

 
            stmt.Remove(0, stmt.Length);
            // Section is always 1. Each row of sgtbl_EmployeePayValues gives one row here,
            // starting from RndNetPay.
            stmt.AppendFormat(@"INSERT INTO {0}.{1} (Section, Reference, NetPay) SELECT 1, Reference, RndNetPay FROM sgtbl_EmployeePayValues", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString()); 


            // Initialise NetPayRemain, Total, TotalNetPay 
            stmt.Remove(0, stmt.Length);
            // NetPayRemain starts at the full net pay and is reduced once per denomination pass.
            stmt.AppendFormat(@"UPDATE {0}.{1} cv SET NetPayRemain=NetPay, Total=0, TotalNetPay=0", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString());

            // Initialise Qty1...12, CashValue1...12, MinReq1...12, CoinValue1...12
            for (int i = 1; i <= RuleCashAnalysis.NoOfCoinageTypes; i++)
            {
                stmt.Remove(0, stmt.Length);
                stmt.AppendFormat(@"UPDATE {0}.{1} cv SET Qty{2}=0, CashValue{2}=0, MinReq{2}=0, CoinValue{2}=0",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i, i-1);
                sqlStatements.Add(stmt.ToString());
            }

            for (int i = 1; i <= RuleCashAnalysis.NoOfCoinageTypes; i++)
            {
                stmt.Remove(0, stmt.Length);
                // Picks the i-th largest shown value by taking the top i values and, for i > 1,
                // excluding the top i−1. If fewer than i values are shown, no row matches and the
                // slot keeps CoinValue 0.
                stmt.AppendFormat(@"UPDATE {0}.{1} cv, sgtbl_coinanalysis ca SET MinReq{2}=MinReq, CoinValue{2}=CoinValue WHERE CoinValue IN (SELECT TOP {2} CoinValue FROM sgtbl_coinanalysis cb WHERE cb.ShowCoinFlag=1 ORDER BY cb.CoinValue DESC)",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i, i-1); 
             
                if(i>1)
                {
                    stmt.AppendFormat(@" AND CoinValue NOT IN (SELECT TOP {0} CoinValue FROM sgtbl_coinanalysis cc WHERE cc.ShowCoinFlag=1 ORDER BY cc.CoinValue DESC)", i-1);
                }
                sqlStatements.Add(stmt.ToString());

                stmt.Remove(0, stmt.Length);
                // Takes the whole number of coins only when the remainder exceeds
                // CoinValue×MinReq; otherwise the amount passes to smaller denominations. Example:
                // remainder 47.30, coin 20, MinReq 0 gives FIX(47.305/20) = 2. The added 0.005
                // lets a remainder such as 0.0999 still count one 0.10 coin.
                stmt.AppendFormat(@"UPDATE {0}.{1} cv SET Qty{2}=IIF(CoinValue{2} > 0, IIF(NetPayRemain + 0.005 > CoinValue{2}*MinReq{2}, FIX((NetPayRemain + 0.005) / CoinValue{2}), 0), 0)",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i);
                sqlStatements.Add(stmt.ToString());

                stmt.Remove(0, stmt.Length);
                // Continuing the example, 2 × 20 gives CashValue 40.
                stmt.AppendFormat(@"UPDATE {0}.{1} cv SET CashValue{2}=Qty{2}*CoinValue{2}",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i);
                sqlStatements.Add(stmt.ToString());

                stmt.Remove(0, stmt.Length);
                // Continuing the example, the remainder 47.30 − 40 leaves 7.30 for the next
                // denomination.
                stmt.AppendFormat(@"UPDATE {0}.{1} cv SET NetPayRemain=NetPayRemain-CashValue{2}",
                    PLACEHOLDER_SQL_CLAUSE, tableName, i);
                sqlStatements.Add(stmt.ToString());
            }

            // Update columns 'Total' and 'TotalNetPay'
            stmt.Remove(0, stmt.Length);
            // Names all 12 slots explicitly, matching NoOfCoinageTypes; unused slots add zero.
            stmt.AppendFormat(@"UPDATE {0}.{1} cv SET Total=Qty1+Qty2+Qty3+Qty4+Qty5+Qty6+Qty7+Qty8+Qty9+Qty10+Qty11+Qty12, TotalNetPay=CashValue1+CashValue2+CashValue3+CashValue4+CashValue5+CashValue6+CashValue7+CashValue8+CashValue9+CashValue10+CashValue11+CashValue12", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(stmt.ToString()); 


            ProcessStatements(sqlStatements);
            return true;
        }  
 
        private const int NoOfCoinageTypes = 12;
    }

}
