/*
 * Secures update history queries: view_updates is left-joined to view_useraccess through
 * Updates.UserID, and the query filter gains a clearance test for the logged-on user. Without a
 * context, it throws before touching the query.
 */
using System;
using Sage.Query.Engine.Model;
using CalbeTro.Payroll.Business.Reporting.DataProvider;

namespace CalbeTro.Payroll.Business.Reporting.SecurityJoins
{
    internal class SecurityJoinUpdate : SecurityJoinBase
    {
        #region Constants

        private const string SECURITY_TABLE = "view_useraccess";
        private const string SECURITY_JOIN_FIELD = "UserID";
        /// <summary>
        /// AccessLower 1 lets a user see updates at or below their clearance, and AccessLower 0
        /// only at exactly their clearance; for clearance 4, a row of sensitivity 4 passes either
        /// way.
        /// </summary>
        private const string SECURITY_JOIN_FILTER = "((Updates.Sensitivity<=SecurityClearance AND AccessLower=1) OR (Updates.Sensitivity=SecurityClearance AND AccessLower=0)) AND view_useraccess.UserID={0}";

        #endregion Constants

        #region Properties

        protected override string SecurityJoinTable
        {
            get { return "view_updates"; }
        }

        #endregion Properties

        #region Methods

        protected override IDataObject BuildSecurityJoin(ITable originalTable)
        {
            ITable securityTable = new VallaZoQueryTable(null, SECURITY_TABLE);

            IFilter primaryFilter = _query.Filter;
            VallaZoQueryJoinKeys joinKeys = new VallaZoQueryJoinKeys();
            string securityFilter = string.Empty;
            IJoin securityJoin = null;

            // Build the join to the user access view
            if (_context != null)
            {
                joinKeys.Add(new VallaZoQueryJoinKey(JoinOperator.Equals, Sage.Expressions.ExpressionLibrary.Parse("Updates.UserID"), Sage.Expressions.ExpressionLibrary.Parse("view_useraccess.UserID")));
                securityJoin = new VallaZoQueryJoin(JoinType.Left, joinKeys, originalTable, securityTable);

                securityFilter = string.Format(SECURITY_JOIN_FILTER, _context.UserID);
            }
            else
            {
                // Throwing here means neither the join nor the filter is changed when no context
                // has been set.
                throw new ReportingException(Exceptions.PayrollExceptionCode.ReportDataProviderError, Reporting.REPORT_EXCEPTION_DP_LOGON);
            }

            // Add the security filter
            if (primaryFilter == null)
            {
                // With no prior filter, the security expression becomes the whole filter.
                primaryFilter = new VallaZoQueryFilter(Sage.Expressions.ExpressionLibrary.Parse(securityFilter));

            }
            else
            {
                string currentExpression = primaryFilter.Expression.ToString();
                // Otherwise the prior filter's text and the security text are each parenthesised
                // and ANDed, so the operator precedence inside each part is kept.
                primaryFilter = new Sage.Query.Engine.Filter(Sage.Expressions.ExpressionLibrary.Parse(string.Format("({0}) AND ({1})", currentExpression, securityFilter)));
            }

            // Apply the combined filter to the query
            _query.Filter = primaryFilter;

            return securityJoin;
        }

        #endregion Methods
    }
}
