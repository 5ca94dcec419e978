// Stand-in for the SData framework (package not served here): a query as the client builds it.
using System.Collections.Generic;

namespace Sage.Framework.SData
{
    public class SDataOrderBy
    {
        public SDataOrderBy(string property, bool descending)
        {
            Property = property;
            Descending = descending;
        }

        public string Property { get; }

        public bool Descending { get; }
    }

    public class QueryParameters
    {
        public long? StartIndex { get; set; }

        public long? Count { get; set; }

        public ISDataQuery Query { get; set; }

        public SDataUriQuery.InclusionNode InclusionTree { get; set; }

        public IEnumerable<SDataOrderBy> OrderBy { get; set; }
    }
}
