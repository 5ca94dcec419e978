// Stand-in for the SData framework (package not served here): builds resource URLs from a base
// URL, path segments and the SData query arguments.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Sage.Framework.SData
{
    /// <summary>
    /// The path of an SData URL as its segments.
    /// </summary>
    public class SDataUriPath
    {
        private readonly List<string> _segments = new List<string>();

        public SDataUriPath(string path)
        {
            Append(path);
        }

        /// <summary>
        /// Adds one or more segments; "a/b" adds two.
        /// </summary>
        public SDataUriPath Append(string segments)
        {
            if (!string.IsNullOrEmpty(segments))
                _segments.AddRange(segments.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries));
            return this;
        }

        public IEnumerable<string> Segments => _segments;

        public override string ToString()
        {
            return "/" + string.Join("/", _segments);
        }
    }

    public class SDataUriBuilder
    {
        private readonly UriBuilder _builder;

        public SDataUriBuilder(string uri)
            : this(new Uri(uri))
        {
        }

        public SDataUriBuilder(Uri uri)
        {
            _builder = new UriBuilder(uri);
        }

        public SDataUriPath GetPath()
        {
            return new SDataUriPath(Uri.UnescapeDataString(_builder.Path));
        }

        public SDataUriBuilder SetPath(SDataUriPath path)
        {
            _builder.Path = path.ToString();
            return this;
        }

        /// <summary>
        /// Replaces the query string with the query's arguments; arguments left null are left out.
        /// </summary>
        public SDataUriBuilder SetQuery(SDataUriQuery query)
        {
            var arguments = new List<string>();
            if (query != null)
            {
                Add(arguments, "where", query.Where);
                Add(arguments, "orderBy", query.OrderBy);
                Add(arguments, "include", query.Include);
                Add(arguments, "startIndex", query.StartIndex?.ToString());
                Add(arguments, "count", query.Count?.ToString());
            }
            _builder.Query = string.Join("&", arguments);
            return this;
        }

        public Uri ToUri()
        {
            return _builder.Uri;
        }

        public override string ToString()
        {
            return ToUri().ToString();
        }

        private static void Add(List<string> arguments, string name, string value)
        {
            if (value != null)
                arguments.Add(name + "=" + Uri.EscapeDataString(value));
        }
    }
}
