using System.Collections.Generic;
using System.Text;
using Sage.Query.Engine.Model;

namespace CalbeTro.Payroll.Business.Reporting.Rules
{
    /// <summary>
    /// Builds the current PaySlipPayments table: one row per selected current employee, holding
    /// the number of payments and, in column groups 1 to 30 in Instance order, each payment's
    /// description, hours, rate, total (current plus holiday) and holiday amount.
    /// </summary>
    internal class RulePayslipPaymentsCurrent : RuleBase
    {
        /// <summary>
        /// The number of payment column groups; payments past this count are never shown. It
        /// matches the payslip layout (see PayslipExcessPaymentsWarningBox).
        /// </summary>
        private const int noOfPayments = 30;

        protected override bool IsTableRelevant(ITable originalQueryTable)
        {
            return originalQueryTable.Name.ToLower() == "view_payslippayments" ||
                originalQueryTable.Name.ToLower().StartsWith("tmp_view_payslippayments");
        }

        protected override bool CreateTemporaryTable(string tableName)
        {
            List<string> sqlStatements = new List<string>();
            StringBuilder statementBuilder = new StringBuilder();
            string zeroFilter = GetShowZeroValuesFlag() ? string.Empty : " AND ep.AmtCur + ep.AmtHol<>0";

            statementBuilder.AppendFormat("DROP TABLE {0}.{1}", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            statementBuilder.AppendFormat("CREATE TABLE {0}.{1} (Reference INTEGER, NumItems INTEGER", PLACEHOLDER_SQL_CLAUSE, tableName);
            for (int i = 1; i <= noOfPayments; ++i)
            {
                statementBuilder.AppendFormat(", Desc{0} TEXT, Hours{0} DOUBLE, Rate{0} DOUBLE, Total{0} DOUBLE, Holiday{0} DOUBLE", i);
            }
            statementBuilder.Append(")");
            sqlStatements.Add(statementBuilder.ToString());

            statementBuilder.Remove(0, statementBuilder.Length);
            statementBuilder.AppendFormat("CREATE INDEX ReferenceIndex ON {0}.{1} (Reference)", PLACEHOLDER_SQL_CLAUSE, tableName);
            sqlStatements.Add(statementBuilder.ToString());

            ProcessStatements(sqlStatements);

            // The payments of the user's selected current employees, each employee's in Instance
            // order; the first noOfPayments of them fill the column groups.
            List<object[]> payments = ReadRows("SELECT ep.Reference, pt.Description, ep.HrsNoCur, ep.RateAmtCur, ep.AmtCur + ep.AmtHol, ep.AmtHol " +
                "FROM ((sgtbl_eeRepSeln es INNER JOIN sgtbl_employeepayment ep ON ep.Reference=es.Reference) INNER JOIN sgtbl_employeepersonal ee ON ee.Reference=ep.Reference) INNER JOIN sgtbl_paymenttype pt ON pt.PaymentReference=ep.PaymentReference " +
                "WHERE ee.WorkEndDate IS NULL AND ep.InUse<>0 AND es.UserID=?" + zeroFilter + " ORDER BY ep.Reference, ep.Instance", _context.UserID);

            int index = 0;
            while (index < payments.Count)
            {
                object reference = payments[index][0];
                int count = 0;
                while (index + count < payments.Count && Equals(payments[index + count][0], reference))
                {
                    ++count;
                }

                List<object> values = new List<object> { reference, count };
                StringBuilder columns = new StringBuilder("Reference, NumItems");
                StringBuilder parameters = new StringBuilder("?, ?");
                for (int i = 0; i < count && i < noOfPayments; ++i)
                {
                    object[] payment = payments[index + i];
                    columns.AppendFormat(", Desc{0}, Hours{0}, Rate{0}, Total{0}, Holiday{0}", i + 1);
                    parameters.Append(", ?, ?, ?, ?, ?");
                    values.AddRange(new[] { payment[1], payment[2], payment[3], payment[4], payment[5] });
                }

                ProcessStatement(string.Format("INSERT INTO {0}.{1} ({2}) VALUES ({3})", PLACEHOLDER_SQL_CLAUSE, tableName, columns, parameters), values.ToArray());
                index += count;
            }

            return true;
        }
    }
}
