/*
 * Base for query filters, each of which inspects a query and may contribute one extra filter
 * expression. A subclass implements Format, returning the text and setting the operation to Add
 * when it should be used. Process then ANDs that text onto any existing filter and reparses the
 * result. GetFilter only returns the text and leaves the query unchanged.
 */
using Sage.Query.Engine;
using Sage.Query.Engine.Model;
using Sage.Expressions;

namespace CalbeTro.Payroll.Business.Reporting.Filters
{
    internal abstract class FilterBase
    {
        #region Enums
        /// <summary>
        /// Only Add has any effect in Process and GetFilter; None and Change are treated the same.
        /// </summary>
        protected enum Operations
        {
            None,
            Add,
            Change
        }
        #endregion

        #region public methods
        public void Process(IQuery query, VallaZoDataProviderContext context)
        {
            Operations eOperation = Operations.None;
            string strFilter = Format(query, context, ref eOperation);
            if (eOperation == Operations.Add && strFilter != null)
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // The existing filter is parenthesised so that its OR terms cannot bind to the new
                // clause. For example, "A OR B" plus "UserID=5" becomes "(A OR B) AND (UserID=5)".
                if (query.Filter != null && query.Filter.Expression.ToString().Length > 0)
                {
                    builder.Append("(");
                    builder.Append(query.Filter.Expression.ToString());
                    builder.Append(") AND ");
                }
                builder.Append("(");
                builder.Append(strFilter);
                builder.Append(")");
                query.Filter = new Sage.Query.Engine.Filter(ExpressionLibrary.Parse(builder.ToString()));
            }
        }

        /// <summary>
        /// Returns the subclass's text without touching the query, or null when Format did not ask
        /// to add anything.
        /// </summary>
        public string GetFilter(IQuery query, VallaZoDataProviderContext context)
        {
            Operations eOperation = Operations.None;
            string strFilter = Format(query, context, ref eOperation);
            if (eOperation == Operations.Add)
            {
                return strFilter;
            }
            return null;
        }

        #endregion

        #region Protected methods
        protected abstract string Format(IQuery query, VallaZoDataProviderContext context,ref Operations eOperation);
        #endregion


    }
}
