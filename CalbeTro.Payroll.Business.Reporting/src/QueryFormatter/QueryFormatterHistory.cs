/*
 * Defines two query formatters and one security join for payroll reports. Each formatter plugs its
 * own pre- and post-query forms, security joins, rules and filters into QueryFormatterBase through
 * overridden properties; the history formatter adds an update security join, four historical
 * payslip rules and four history filters, while the variance formatter adds none.
 * SecurityJoinEmployeeTaxCodeHistory limits tax code history rows to those the current user's
 * clearance allows, by joining the user access view and ANDing a clearance test into the query's
 * filter.
 */
using Sage.Query;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.DataProvider;
using Sage.Query.Engine;
using Sage.Expressions;

namespace CalbeTro.Payroll.Business.Reporting.QueryFormatter
{
    /// <summary>
    /// QueryFormatter for the historical queries
    /// </summary>
    internal class QueryFormatterHistory : QueryFormatterBase
    {
        #region Overrides

        protected override CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[] UIPreForms
        {
            // Each read builds a new empty array, so no forms are shown before the query.
            get { return new CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[0]; }
        }

        protected override CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[] UIPostForms
        {
            get
            {
                return new CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[0];
            }
        }

        #endregion
        protected override CalbeTro.Payroll.Business.Reporting.SecurityJoins.SecurityJoinBase[] SecurityJoinObjects
        {
            // Only SecurityJoinUpdate is applied; SecurityJoinEmployeeTaxCodeHistory below is not
            // in this list.
            get { return new CalbeTro.Payroll.Business.Reporting.SecurityJoins.SecurityJoinBase[] { new SecurityJoins.SecurityJoinUpdate() }; }
        }
        protected override CalbeTro.Payroll.Business.Reporting.Rules.RuleBase[] SpecificRules
        {
            // Each rule is built with false, and a new set of instances is created on every read.
            get { return new CalbeTro.Payroll.Business.Reporting.Rules.RuleBase[] { new Rules.RulePayslipPaymentsHistorical(false),
            new Rules.RulePayslipDeductionsHistorical(false)
            , new Rules.RulePayslipAttachmentsHistorical(false)
            , new Rules.RulePayslipLoansHistorical(false)}; }
        }
        protected override Filters.FilterBase[] QueryFilters
        {
            // Four filters, in this order: history, updates, update history, employee history.
            get { return new Filters.FilterBase[] { new Filters.FilterHistory(), new Filters.FilterUpdates(), new Filters.FilterUpdateHistory(), new Filters.FilterEmployeeHistory() }; }
        }
    }

    /// <summary>
    /// QueryFormatter for Variance Queries
    /// </summary>
    internal class QueryFormatterVariance : QueryFormatterBase
    {
        #region Overrides

        protected override CalbeTro.Payroll.Business.Reporting.SecurityJoins.SecurityJoinBase[] SecurityJoinObjects
        {
            // Returns null rather than an empty array, unlike the rule and filter overrides that
            // follow.
            get { return null; }
        }
        protected override CalbeTro.Payroll.Business.Reporting.Rules.RuleBase[] SpecificRules
        {
            get { return new Rules.RuleBase[] { }; }
        }
        protected override CalbeTro.Payroll.Business.Reporting.Filters.FilterBase[] QueryFilters
        {
            get { return new Filters.FilterBase[] {  }; }
        }
        protected override CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[] UIPreForms
        {
            get { return new CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[0]; }
        }
        protected override CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[] UIPostForms
        {
            get
            {
                return new CalbeTro.Payroll.Business.Reporting.UIForms.UIBase[0];
            }
        }

        #endregion
    }

    /// <summary>
    /// SecurityJoin the 'TaxCodeHistory' table with user access lists
    /// </summary>
    internal class SecurityJoinEmployeeTaxCodeHistory : SecurityJoins.SecurityJoinBase
    {
        #region Constants

        private const string SECURITY_TABLE = "view_useraccess";
        private const string SECURITY_JOIN_FIELD = "UserID";
        /// <summary>
        /// {0} receives the user ID. With AccessLower=1 any row up to the user's clearance passes,
        /// e.g. sensitivity 3 against clearance 5; with AccessLower=0 only rows whose sensitivity
        /// equals the clearance pass.
        /// </summary>
        private const string SECURITY_JOIN_FILTER = "((TaxCodeHistory.Sensitivity<=SecurityClearance AND AccessLower=1) OR (TaxCodeHistory.Sensitivity=SecurityClearance AND AccessLower=0)) AND view_useraccess.UserID={0}";

        #endregion

        #region Overrides

        protected override string SecurityJoinTable
        {
            get { return @"view_TaxCodeHistory"; }
        }

        /// <summary>
        /// Returns the join and, as a side effect, rewrites _query.Filter, so each call ANDs
        /// another copy of the clearance test into the query.
        /// </summary>
        protected override IDataObject BuildSecurityJoin(ITable originalTable)
        {
            ITable linkTable = new VallaZoQueryTable(null, SECURITY_TABLE);
            IFilter originalFilter = _query.Filter;

            VallaZoQueryJoinKeys joinKeys = new VallaZoQueryJoinKeys();
            
               string filter = string.Empty;
            IJoin join = null;
            // Without a context there is no user ID, so the method throws the logon error before
            // it changes the query.
            if (_context != null)
            {
                joinKeys.Add(new VallaZoQueryJoinKey(JoinOperator.Equal, ExpressionLibrary.Parse("TaxCodeHistory.UserID"), ExpressionLibrary.Parse("view_useraccess.UserID")));

                // Being an inner join, it drops tax code history rows that have no matching user
                // access row.
                join = new VallaZoQueryJoin(JoinType.Inner, joinKeys, originalTable, linkTable);
                // E.g. user 42 makes the filter end with view_useraccess.UserID=42.
                filter = string.Format(SECURITY_JOIN_FILTER, _context.UserID);
            }
            else
            {
                throw new ReportingException(CalbeTro.Payroll.Business.Exceptions.PayrollExceptionCode.ReportDataProviderError, Reporting.REPORT_EXCEPTION_DP_LOGON);
            }

            if (originalFilter == null)
            {
                originalFilter = new VallaZoQueryFilter(ExpressionLibrary.Parse(filter));
            }
            else
            {
                string orig = originalFilter.Expression.ToString();
                // An existing filter "A=1" becomes "(A=1) AND (clearance test)", and the
                // parentheses keep any OR inside either part grouped on its own side of the AND.
                originalFilter = new Filter(ExpressionLibrary.Parse(string.Format("({0}) AND ({1})", orig, filter)));
            }
            _query.Filter = originalFilter;

            return join;
        }

        #endregion


    }


}
