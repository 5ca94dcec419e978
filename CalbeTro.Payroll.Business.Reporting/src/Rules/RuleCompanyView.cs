using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.Calculation.Utilities;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Rule for the VIEW_COMPANY view.  Copy the VIEW_COMPANY view into a temporary table and
    /// fill in the company analysis fields.
    /// </summary>
    internal class RuleCompanyView : RuleBase
    {
        /// <summary>
        /// The company analysis fields are numbered from 1 to this value, and the view has to
        /// provide the AnalysisFieldTitleN and AnalysisFieldValueN columns for each N.
        /// </summary>
        private const int MAXCOMPANYANALYSISFIELDS = 20;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            var retVal = false;

            // Temporary copies only match when the name is tmp_view_company followed by digits, so
            // tmp_view_companystats is left to RuleCompanyStats.
            if (originalQueryTable.Name.ToLower() == "view_company" || System.Text.RegularExpressions.Regex.IsMatch(originalQueryTable.Name.ToLower(), @"^tmp_view_company\d+$"))
            {
                retVal = true;
            }

            return retVal;
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            var statements = new List<string>();
            var sb = new StringBuilder();

            // Remove the existing temporary table.
            sb.AppendFormat("DROP TABLE {0}.{1}", "{0}", tableName);
            statements.Add(sb.ToString());

            // Create a new table based on the view table definition.
            sb.Remove(0, sb.Length);
            // The table is created by copying the view, so its columns always match the current
            // view definition.
            sb.AppendFormat("select * into {0}.{1} from view_company", "{0}", tableName);
            statements.Add(sb.ToString());

            for (int noAnalysisRows = 1; noAnalysisRows <= MAXCOMPANYANALYSISFIELDS; noAnalysisRows++)
            {
                sb.Remove(0, sb.Length);
                // Copies analysis field N from the sgtbl_CompanyAnalysis row whose ID is N; if no
                // such row exists, the copied field is left as it was.
                sb.AppendFormat("UPDATE {0}.{1}, sgtbl_CompanyAnalysis SET {0}.{1}.AnalysisFieldTitle{2} = sgtbl_CompanyAnalysis.FieldTitle, {0}.{1}.AnalysisFieldValue{2} = sgtbl_CompanyAnalysis.FieldValue WHERE sgtbl_CompanyAnalysis.ID = {2}", "{0}", tableName, noAnalysisRows);
                statements.Add(sb.ToString());
            }

            ProcessStatements(statements);

            return true;
        }
    }
}
