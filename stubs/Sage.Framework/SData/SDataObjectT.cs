// Stand-in for the SData framework (package not served here): one resource as sent or received,
// and a feed of resources.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sage.Framework.SData
{
    public enum RequestVerb
    {
        GET,
        POST,
        PUT,
        DELETE
    }

    /// <summary>
    /// A resource with the SData entry fields: in a batch, the URL and method each item is sent
    /// with.
    /// </summary>
    public class SDataObjectT<T> where T : class
    {
        public SDataObjectT()
        {
        }

        public SDataObjectT(T payload)
        {
            Payload = payload;
        }

        public T Payload { get; set; }

        public string Url { get; set; }

        public RequestVerb? HttpMethod { get; set; }
    }

    /// <summary>
    /// A feed: its resources and when the feed was last updated.
    /// </summary>
    public class SDataObjectCollection<T> where T : class
    {
        public SDataObjectCollection()
        {
            Resources = new SDataObjectT<T>[0];
        }

        public SDataObjectCollection(IEnumerable<SDataObjectT<T>> resources)
        {
            Resources = resources.ToArray();
        }

        public SDataObjectT<T>[] Resources { get; set; }

        public DateTime Updated { get; set; }
    }
}
