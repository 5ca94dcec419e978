using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace FPSViewer
{
    /// <summary>
    /// A summary of one kind of element in an FPS document, e.g. each Employee: one row per
    /// element named Category, one column per leaf element below it, headed by its path from that
    /// element (e.g. "EmployeeDetails/NINO"). A path that repeats within one element, such as the
    /// lines of an address, gives its values joined by ", ".
    /// </summary>
    public class FpsSummary : IExportable
    {
        readonly List<string> _headers = new List<string>();
        readonly List<string[]> _valueRows = new List<string[]>();

        public FpsSummary(XmlDocument document, string category)
        {
            Category = category;

            var rows = new List<Dictionary<string, string>>();
            foreach (XmlElement element in document.GetElementsByTagName("*"))
            {
                if (element.LocalName != category)
                    continue;

                var values = new Dictionary<string, string>();
                AddLeafValues(element, string.Empty, values);
                rows.Add(values);
            }

            // Every row gets every column, so rows that lack an element line up with the others.
            foreach (Dictionary<string, string> values in rows)
            {
                _valueRows.Add(_headers.Select(h => values.ContainsKey(h) ? values[h] : string.Empty).ToArray());
            }
        }

        public string Category { get; private set; }

        public IEnumerable<string> Headers
        {
            get { return _headers; }
        }

        public IEnumerable<string[]> ValueRows
        {
            get { return _valueRows; }
        }

        void AddLeafValues(XmlElement parent, string pathPrefix, Dictionary<string, string> values)
        {
            foreach (XmlElement child in parent.ChildNodes.OfType<XmlElement>())
            {
                string path = pathPrefix + child.LocalName;
                if (child.ChildNodes.OfType<XmlElement>().Any())
                {
                    AddLeafValues(child, path + "/", values);
                    continue;
                }

                if (!_headers.Contains(path))
                    _headers.Add(path);

                string value = child.InnerText.Trim();
                values[path] = values.ContainsKey(path) ? values[path] + ", " + value : value;
            }
        }
    }
}
