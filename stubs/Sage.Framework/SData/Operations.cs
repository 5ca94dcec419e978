// Stand-in for the SData framework (package not served here): the operations a request carries
// out, each with the HTTP method, body and response it uses.
using System.Net;
using Newtonsoft.Json.Linq;

namespace Sage.Framework.SData
{
    public abstract class SDataOperation
    {
        /// <summary>
        /// The HTTP status the service answered with.
        /// </summary>
        public HttpStatusCode StatusCode { get; internal set; }

        public bool IsStatusSuccessful()
        {
            return (int)StatusCode >= 200 && (int)StatusCode < 300;
        }

        internal abstract RequestVerb Verb { get; }

        /// <summary>
        /// The JSON sent, or null for none.
        /// </summary>
        internal abstract JObject RequestBody();

        internal abstract void ReadResponse(JObject body);
    }

    /// <summary>
    /// Reads one resource.
    /// </summary>
    public class GetObjectOperation<T> : SDataOperation where T : class, new()
    {
        public SDataObjectT<T> Response { get; private set; }

        internal override RequestVerb Verb => RequestVerb.GET;

        internal override JObject RequestBody() => null;

        internal override void ReadResponse(JObject body)
        {
            Response = body == null ? null : SDataJson.ReadResource<T>(body);
        }
    }

    /// <summary>
    /// Reads one page of a feed.
    /// </summary>
    public class GetObjectsOperation<T> : SDataOperation where T : class, new()
    {
        public SDataObjectCollection<T> Response { get; private set; }

        internal override RequestVerb Verb => RequestVerb.GET;

        internal override JObject RequestBody() => null;

        internal override void ReadResponse(JObject body)
        {
            Response = body == null ? null : SDataJson.ReadFeed<T>(body);
        }
    }

    /// <summary>
    /// Creates a resource; the response is the resource as the service stored it.
    /// </summary>
    public class PostObjectOperation<T> : SDataOperation where T : class, new()
    {
        private readonly SDataObjectT<T> _resource;

        public PostObjectOperation(SDataObjectT<T> resource)
        {
            _resource = resource;
        }

        public SDataObjectT<T> Response { get; private set; }

        internal override RequestVerb Verb => RequestVerb.POST;

        internal override JObject RequestBody() => SDataJson.Write(_resource);

        internal override void ReadResponse(JObject body)
        {
            Response = body == null ? null : SDataJson.ReadResource<T>(body);
        }
    }

    /// <summary>
    /// Replaces a resource; the response is the resource as the service stored it.
    /// </summary>
    public class PutObjectOperation<T> : SDataOperation where T : class, new()
    {
        private readonly SDataObjectT<T> _resource;

        public PutObjectOperation(SDataObjectT<T> resource)
        {
            _resource = resource;
        }

        public SDataObjectT<T> Response { get; private set; }

        internal override RequestVerb Verb => RequestVerb.PUT;

        internal override JObject RequestBody() => SDataJson.Write(_resource);

        internal override void ReadResponse(JObject body)
        {
            Response = body == null ? null : SDataJson.ReadResource<T>(body);
        }
    }

    /// <summary>
    /// Sends a batch feed, each item with its own URL and method; the response is the feed of
    /// results.
    /// </summary>
    public class PostObjectsOperation<TCollection, T> : SDataOperation
        where TCollection : SDataObjectCollection<T>, new()
        where T : class, new()
    {
        private readonly TCollection _resources;

        public PostObjectsOperation(TCollection resources)
        {
            _resources = resources;
        }

        public TCollection Response { get; private set; }

        internal override RequestVerb Verb => RequestVerb.POST;

        internal override JObject RequestBody() => SDataJson.Write(_resources);

        internal override void ReadResponse(JObject body)
        {
            if (body == null)
            {
                Response = null;
                return;
            }
            var feed = SDataJson.ReadFeed<T>(body);
            Response = new TCollection { Resources = feed.Resources, Updated = feed.Updated };
        }
    }
}
