/*
 * Builds and converts SData query parameters. ApplyFromDate narrows a query to entries whose
 * "updated" value is on or after a date. ToQuery wraps a query expression in new parameters.
 * ToSDataUriQuery flattens the parameters into URI query fields, leaving any field null when its
 * source member is null.
 */
using System;
using System.Linq;
using Sage.Framework.SData;

namespace Sage.IntegratedPayments.Service.Client.Extensions
{
    public static class QueryParametersExtensions
    {
        public static void ApplyFromDate(this QueryParameters query, DateTime fromDate)
        {
            // DateTime.MinValue means no lower bound, so the query is left unchanged.
            if (fromDate != DateTime.MinValue)
            {
                var fromDateQuery = SDataQuery.Ge("updated", fromDate.ToUniversalTime());
                if (query.Query == null)
                {
                    query.Query = fromDateQuery;
                }
                else
                {
                    // Combines with the existing filter by AND rather than replacing it.
                    query.Query = SDataQuery.And(query.Query, fromDateQuery);
                }
            }
        }

        public static QueryParameters ToQuery(this ISDataQuery query)
        {
            return new QueryParameters { Query = query };
        }

        public static SDataUriQuery ToSDataUriQuery(this QueryParameters query)
        {
            // OrderBy entries are joined with commas. For example, Name ascending and Date
            // descending become "Name,Date desc".
            return new SDataUriQuery
                {
                    StartIndex = (int?)query.StartIndex,
                    Count = (int?)query.Count,
                    Where = query.Query == null ? null : query.Query.ToString(),
                    Include = query.InclusionTree == null ? null : query.InclusionTree.GetIncludeArgument(),
                    OrderBy = query.OrderBy == null ? null : string.Join(",",
                            query.OrderBy.Select(p => string.Format("{0}{1}", p.Property, p.Descending ? " desc" : string.Empty)))
                };
        }
    }
}
