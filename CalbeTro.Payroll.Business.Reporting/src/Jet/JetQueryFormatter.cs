/*
 * Produces Jet SQL text from a query model. OR joins are rewritten as a comma-separated list of
 * sources, and their key conditions move into the WHERE clause. FormatQuery drives the build.
 * FormatDataObject flattens OR joins into the source list, FormatJoinFilters collects their key
 * conditions recursively, and JoinTypes maps the OR join type to a comma. Parameters are written
 * as positional ? markers, so they are matched in the order AddParameter appends them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Sage.Query.Engine;
using Sage.Query.Engine.Model;
using Sage.Reporting.Engine;

namespace CalbeTro.Payroll.Business.Reporting.Jet
{
    internal class JetQueryFormatter
        : VallaZoQueryFormatter
    {
        #region Constructor
        /// <summary>
        /// Every quote string is emptied, so the base formatter writes source, object and column
        /// names without quoting characters.
        /// </summary>
        internal JetQueryFormatter()
        {
            SourceLeftQuote = string.Empty;
            SourceRightQuote = string.Empty;
            ObjectLeftQuote = string.Empty;
            ObjectRightQuote = string.Empty;
            ColumnLeftQuote = string.Empty;
            ColumnRightQuote = string.Empty;
        }
        #endregion

        #region IQueryFormatter Members

        /// <summary>
        /// Builds the whole statement in a fixed order: field list, DISTINCT, row limit, columns,
        /// joins, sources, filters, groups, then sorts. Jet needs the row limit straight after
        /// SELECT/DISTINCT, so that order must be kept.
        /// </summary>
        public override string FormatQuery(IQuery query, IDbCommand command)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(FieldList);
            if (query.Distinct)
            {
                builder.Append(Distinct);
            }

            // A MaxResults of zero or less means no row limit is written.
            if (query.MaxResults > 0)
            {
                builder.Append(FormatMaxResults(query.MaxResults, query.Attributes));
            }

            builder.Append(FormatProperties(query.Properties, query.Attributes, command));

            builder.Append(Joins);

            builder.Append(FormatDataObject(query, query.DataObject, query.Attributes, command));

            // A WHERE section is needed either for a query filter or for an OR join. An OR join's
            // key conditions would otherwise be lost, because FormatDataObject lists its sides
            // with no ON clause.
            if (query.Filter != null || (query.DataObject is IJoin && ((IJoin)query.DataObject).JoinType.Equals(JoinType.Or)))
            {
                string sJoinFilters = null;
                if (query.DataObject is IJoin)
                {
                    JoinType joinType = ((IJoin)query.DataObject).JoinType;
                    if (joinType.Equals(JoinType.Or))
                    {
                        // Only a top-level OR join starts the collection; FormatJoinFilters then
                        // walks the whole join tree below it.
                        sJoinFilters = FormatJoinFilters(query, query.DataObject, query.Attributes, command);
                    }
                }
                
                // The WHERE keyword is written once, before both parts, and only when at least one
                // part has content.
                if (!string.IsNullOrEmpty(sJoinFilters) || query.Filter != null)
                {
                    builder.Append(Filters);
                }

                if (!string.IsNullOrEmpty(sJoinFilters))
                {
                    builder.Append(sJoinFilters);
                    // Join conditions come first. For example, key text "(A.ID = B.ID)" and a
                    // filter give "(A.ID = B.ID) AND <filter>".
                    if (query.Filter != null)
                    {
                        builder.Append(" AND ");
                    }
                }

                if (query.Filter != null)
                {
                    builder.Append(FormatFilters(query.Filter, query.Attributes, command));
                }
            }

            if (query.Groups.Count > 0)
            {
                builder.Append(Group);
                builder.Append(FormatGroups(query.Groups, query.Attributes, command));
            }

            if (query.Sorts.Count > 0)
            {
                builder.Append(Sorts);
                builder.Append(FormatSorts(query.Sorts, query.Attributes, command));
            }

            string rv = builder.ToString();
            // Without a command the text is only returned; with one, it also becomes the command
            // text.
            if (command != null)
            {
                command.CommandText = rv;
            }
            return rv;
        }

        #endregion

        #region VallaZoQueryFormatter Members

        /// <summary>
        /// OR joins are flattened recursively, so nested OR joins over A, B and C give "A, B, C".
        /// Other join types and plain sources go to the base formatter.
        /// </summary>
        protected override string FormatDataObject(IQuery query, IDataObject dataSource, IAttributes queryAttributes, IDbCommand command)
        {
            if (dataSource is IJoin)
            {
                IJoin join = (IJoin)dataSource;

                if (join.JoinType.Equals(JoinType.Or))
                {
                    return string.Format("{0}, {1}", FormatDataObject(query, join.LeftObject, queryAttributes, command), FormatDataObject(query, join.RightObject, queryAttributes, command));
                }
            }

            return base.FormatDataObject(query, dataSource, queryAttributes, command);
        }

        /// <summary>
        /// Gathers key conditions across the join tree recursively and ANDs them in this order:
        /// left subtree, this join's keys, right subtree. It returns null for a non-join or when no
        /// conditions are found.
        /// </summary>
        private string FormatJoinFilters(IQuery query, IDataObject dataObject, IAttributes queryAttributes, IDbCommand command)
        {
            IJoin join = dataObject as IJoin;
            if (join == null)
            {
                return null;
            }

            // Only keys of joins that Join.GetJoinType reports as inner, left or right are added.
            // For any other type the keys are skipped, but both children are still searched.
            Sage.Query.Engine.Model.JoinType eJoinType = Join.GetJoinType(query, join);
            bool bNormalJoin = ((eJoinType == JoinType.Inner) || (eJoinType == JoinType.Left) || (eJoinType == JoinType.Right));

            string leftFilters = FormatJoinFilters(query, join.LeftObject, queryAttributes, command);
            string rightFilters = FormatJoinFilters(query, join.RightObject, queryAttributes, command);
            string keyFilters = null;
            if (bNormalJoin)
            {
                // bFirst becomes true after the first key, so " AND " goes between keys and never
                // before the first one. Two keys give "(a = b) AND (c = d)".
                bool bFirst = false;
                foreach (IJoinKey key in join.JoinKeys)
                {
                    if (bFirst)
                    {
                        keyFilters += " AND ";
                    }
                    else
                    {
                        bFirst = true;
                    }

                    // JoinOperators maps the key's operator to its SQL text, and each condition is
                    // wrapped in parentheses.
                    string sJoinOperator = JoinOperators[key.JoinOperator];
                    string sJoinFilter = "(" + FormatExpression(key.LeftKey, queryAttributes, command) + " " + sJoinOperator + " " + FormatExpression(key.RightKey, queryAttributes, command) + ")";

                    if (keyFilters == null)
                    {
                        keyFilters = sJoinFilter;
                    }
                    else
                    {
                        keyFilters += sJoinFilter;
                    }
                }
            }

            if (leftFilters != null)
            {
                if (keyFilters == null)
                {
                    keyFilters = leftFilters;
                }
                else
                {
                    // Left-side conditions go before this join's keys.
                    keyFilters = leftFilters + " AND " + keyFilters;
                }
            }

            if (rightFilters != null)
            {
                if (keyFilters == null)
                {
                    keyFilters = rightFilters;
                }
                else
                {
                    // Right-side conditions go after everything gathered so far.
                    keyFilters = keyFilters + " AND " + rightFilters;
                }
            }

            return keyFilters;
        }

        /// <summary>
        /// Every parameter is named "?" and appended to the command, so its position in Parameters
        /// must match its position in the SQL text.
        /// </summary>
        protected override string AddParameter(IDbCommand command, IAttributes queryAttributes, object value)
        {
            // Long values are narrowed with Convert.ToInt32; for example, 5L becomes 5. Values
            // outside the Int32 range throw OverflowException.
            if (value is long)
            {
                value = Convert.ToInt32(value);
            }

            string sParameter = "?";

            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = sParameter;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            return sParameter;
        }

        /// <summary>
        /// Returns the base map with the OR entry replaced by ",", so an OR join written through
        /// this map becomes a comma between sources.
        /// </summary>
        public override IDictionary<JoinType, string> JoinTypes
        {
            get
            {
                IDictionary<JoinType, string> dicJoinTypes = base.JoinTypes;
                foreach (var item in dicJoinTypes)
                {
                    if (item.Key == JoinType.Or)
                    {
                        dicJoinTypes.Remove(item);
                        KeyValuePair<JoinType, string> orJoinType = new KeyValuePair<JoinType, string>(JoinType.Or, ",");
                        dicJoinTypes.Add(orJoinType);
                        // The loop stops straight after the Remove and Add, because changing the
                        // collection would make the foreach fail on its next step.
                        break;
                    }
                }
                return dicJoinTypes;
            }
        }

        #endregion

    }
}
