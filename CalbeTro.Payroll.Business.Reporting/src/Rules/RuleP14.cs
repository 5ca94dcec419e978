/*
 * Hands construction of the P14 table to P1460Calculations, which returns the statements for the
 * given table name, process date and user. They are then run through ProcessStatements like the
 * statements the other rules build themselves.
 */
using System;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation;
using System.Collections.Generic;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    internal class RuleP14 : RuleBase
    {
        private const int NumberOfNICategoriesInYear = 4;
        private readonly DateTime APPValidUntilDate = new DateTime(2013, 4, 6);

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            bool retVal = false;

            // Matches the exact name view_p14, or any name starting with tmp_view_p14, ignoring
            // case.
            if ((originalQueryTable.Name.ToLower() == "view_p14") ||
                (originalQueryTable.Name.ToLower().StartsWith("tmp_view_p14")))
            {
                retVal = true;
            }

            return retVal;
        }

        protected override bool CreateTemporaryTable(String tableName)
        {
            P1460Calculations calculationObject = new P1460Calculations();
            IEnumerable<String> sqlExecutable = calculationObject.CreateTableGenerationOperations(tableName, _context.ProcessDate, _context.UserID);
            ProcessStatements(sqlExecutable);
            return true;
        }       
    }
}
