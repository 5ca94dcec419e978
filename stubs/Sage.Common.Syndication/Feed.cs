// Stand-in for the SData 2.0 syndication library (Sage.Common.Syndication, installed with the
// SData service, not served by any registry here): an Atom feed of typed entries, read from the
// XML the service returns.
using System.Collections.Generic;
using System.Xml.Linq;

namespace Sage.Common.Syndication
{
    /// <summary>
    /// An entry of a feed, filled from its Atom entry element.
    /// </summary>
    public abstract class FeedEntry
    {
        public static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";

        public string Id { get; set; }
        public string Title { get; set; }

        public virtual void Read(XElement entry)
        {
            Id = (string)entry.Element(Atom + "id");
            Title = (string)entry.Element(Atom + "title");
        }
    }

    public class Feed<T> where T : FeedEntry, new()
    {
        private readonly List<T> _entries = new List<T>();

        public List<T> Entries
        {
            get { return _entries; }
        }

        /// <summary>
        /// Replaces the entries with those of the Atom feed document.
        /// </summary>
        public void Read(XDocument document)
        {
            _entries.Clear();
            foreach (XElement element in document.Root.Elements(FeedEntry.Atom + "entry"))
            {
                T entry = new T();
                entry.Read(element);
                _entries.Add(entry);
            }
        }
    }
}
