// Stand-in for the SData framework (package not served here): the query arguments of an SData
// URL (where, orderBy, include, startIndex, count).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Framework.SData
{
    public class SDataUriQuery
    {
        public int? StartIndex { get; set; }

        public int? Count { get; set; }

        public string Where { get; set; }

        public string Include { get; set; }

        public string OrderBy { get; set; }

        /// <summary>
        /// The same query as query parameters: the include list becomes an inclusion tree and
        /// "name,updated desc" becomes two sort properties.
        /// </summary>
        public QueryParameters ToQueryParameters()
        {
            return new QueryParameters
            {
                StartIndex = StartIndex,
                Count = Count,
                Query = string.IsNullOrEmpty(Where) ? null : new SDataQuery(Where),
                InclusionTree = string.IsNullOrEmpty(Include) ? null : InclusionNode.CreateInclusionTree(Include),
                OrderBy = string.IsNullOrEmpty(OrderBy) ? null : OrderBy.Split(',')
                    .Select(p => p.Trim())
                    .Where(p => p.Length > 0)
                    .Select(p =>
                    {
                        var parts = p.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        return new SDataOrderBy(parts[0], parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase));
                    })
                    .ToList()
            };
        }

        /// <summary>
        /// One property of an include list, with the properties included beneath it
        /// ("BankAccounts.Currency" is BankAccounts with Currency beneath).
        /// </summary>
        public class InclusionNode
        {
            public InclusionNode(string name)
            {
                Name = name;
                Children = new List<InclusionNode>();
            }

            public string Name { get; }

            public List<InclusionNode> Children { get; }

            /// <summary>
            /// A root node holding each comma-separated, dot-separated path of the include list.
            /// </summary>
            public static InclusionNode CreateInclusionTree(string include)
            {
                var root = new InclusionNode(null);
                foreach (var path in (include ?? string.Empty).Split(','))
                {
                    var node = root;
                    foreach (var name in path.Trim().Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        var child = node.Children.FirstOrDefault(c => c.Name == name);
                        if (child == null)
                        {
                            child = new InclusionNode(name);
                            node.Children.Add(child);
                        }
                        node = child;
                    }
                }
                return root;
            }

            /// <summary>
            /// The include argument: every leaf path, dot-separated, joined by commas.
            /// </summary>
            public string GetIncludeArgument()
            {
                return string.Join(",", Paths(this, null));
            }

            private static IEnumerable<string> Paths(InclusionNode node, string prefix)
            {
                var path = node.Name == null ? prefix : (prefix == null ? node.Name : prefix + "." + node.Name);
                if (node.Children.Count == 0)
                {
                    if (path != null)
                        yield return path;
                    yield break;
                }
                foreach (var child in node.Children)
                    foreach (var childPath in Paths(child, path))
                        yield return childPath;
            }
        }
    }
}
