// Stand-in for the integrated payments web API (the SData service that the payments client,
// Sage.IntegratedPayments.Service.Client's SIPSServiceClient, talks to), which cannot be had here.
// It serves the client's resources as SData JSON on this machine: the datasets the signed-in
// account may use, association of the application with a dataset, and per dataset the creditors
// (payees) and credit transfer transactions (payments) it is sent, which it keeps and hands back. A
// creditor it receives waits for approval; a transfer waits for authorisation. Every request needs
// a bearer authorisation header; the sign-in stand-in's tokens cannot be checked here, so any
// bearer token is accepted.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PaymentsServer
{
    public class PaymentsServer : IDisposable
    {
        /// <summary>
        /// The page size the client reads feeds in when it asks for no count.
        /// </summary>
        private const int DefaultPageSize = 50;

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _basePath;
        private readonly object _lock = new object();
        private readonly Dictionary<Guid, Dataset> _datasets = new Dictionary<Guid, Dataset>();
        private Thread _thread;

        private class Dataset
        {
            public JObject Resource;
            public readonly List<string> AssociatedApplications = new List<string>();
            public readonly List<JObject> Creditors = new List<JObject>();
            public readonly List<JObject> Transfers = new List<JObject>();
        }

        /// <param name="baseUri">Where the API is served, e.g. http://127.0.0.1:18089/api/.</param>
        public PaymentsServer(string baseUri)
        {
            var uri = new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/");
            _basePath = uri.AbsolutePath;
            _listener.Prefixes.Add(uri.ToString());
        }

        /// <summary>
        /// A dataset (a company's payments account) the signed-in account may use.
        /// </summary>
        public void AddDataset(Guid id, string datasetName, string debtorName)
        {
            lock (_lock)
            {
                _datasets[id] = new Dataset
                {
                    Resource = new JObject
                    {
                        ["$uuid"] = id.ToString(),
                        ["DatasetName"] = datasetName,
                        ["DebtorName"] = debtorName,
                        ["DebtorId"] = Guid.NewGuid().ToString()
                    }
                };
            }
        }

        /// <summary>
        /// The creditors the dataset holds, as last sent or updated.
        /// </summary>
        public IList<JObject> Creditors(Guid dataset)
        {
            lock (_lock)
            {
                return _datasets[dataset].Creditors.Select(c => (JObject)c.DeepClone()).ToList();
            }
        }

        /// <summary>
        /// The credit transfer transactions the dataset holds.
        /// </summary>
        public IList<JObject> Transfers(Guid dataset)
        {
            lock (_lock)
            {
                return _datasets[dataset].Transfers.Select(t => (JObject)t.DeepClone()).ToList();
            }
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Listen) { IsBackground = true, Name = "PaymentsServer" };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            try
            {
                var authorization = context.Request.Headers["Authorization"];
                if (authorization == null || !authorization.StartsWith("Bearer ", StringComparison.Ordinal) || authorization.Length <= "Bearer ".Length)
                {
                    Reply(context, HttpStatusCode.Unauthorized, Diagnosis("A bearer token is required."));
                    return;
                }

                var segments = context.Request.Url.AbsolutePath.Substring(_basePath.Length)
                    .Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(Uri.UnescapeDataString)
                    .ToArray();
                var method = context.Request.HttpMethod;
                lock (_lock)
                {
                    Route(context, method, segments);
                }
            }
            catch (Exception e)
            {
                Reply(context, HttpStatusCode.InternalServerError, Diagnosis(e.Message));
            }
        }

        private void Route(HttpListenerContext context, string method, string[] segments)
        {
            // datasets/MyDatasets: the account's datasets.
            if (segments.Length == 2 && Is(segments[0], "datasets") && Is(segments[1], "MyDatasets") && method == "GET")
            {
                Reply(context, HttpStatusCode.OK, Feed(_datasets.Values.Select(d => d.Resource), context.Request));
                return;
            }

            Dataset dataset;
            Guid datasetId;
            if (segments.Length < 2 || !Guid.TryParse(segments[0], out datasetId) || !_datasets.TryGetValue(datasetId, out dataset))
            {
                Reply(context, HttpStatusCode.NotFound, Diagnosis("No such dataset."));
                return;
            }

            // {dataset}/datasets/Associate and Disassociate: the application's use of the dataset.
            if (segments.Length == 3 && Is(segments[1], "datasets") && method == "PUT")
            {
                var call = ReadBody(context);
                var application = (string)call["ApplicationId"];
                if (Is(segments[2], "Associate"))
                {
                    if (!dataset.AssociatedApplications.Contains(application))
                        dataset.AssociatedApplications.Add(application);
                }
                else if (Is(segments[2], "Disassociate"))
                {
                    dataset.AssociatedApplications.Remove(application);
                }
                else
                {
                    Reply(context, HttpStatusCode.NotFound, Diagnosis("No such operation."));
                    return;
                }
                call["Response"] = true;
                Reply(context, HttpStatusCode.OK, call);
                return;
            }

            List<JObject> collection;
            string receivedStatus;
            if (Is(segments[1], "creditors"))
            {
                collection = dataset.Creditors;
                receivedStatus = "submittedForApproval";
            }
            else if (Is(segments[1], "credittransfertransactions"))
            {
                collection = dataset.Transfers;
                receivedStatus = "submittedForAuthorisation";
            }
            else
            {
                Reply(context, HttpStatusCode.NotFound, Diagnosis("No such collection."));
                return;
            }

            if (segments.Length == 2)
            {
                switch (method)
                {
                    case "GET":
                        Reply(context, HttpStatusCode.OK, Feed(Filter(collection, context.Request), context.Request));
                        return;
                    case "POST":
                        var resource = ReadBody(context);
                        var id = (string)resource["$uuid"];
                        Guid uuid;
                        if (!Guid.TryParse(id, out uuid) || uuid == Guid.Empty)
                            uuid = Guid.NewGuid();
                        if (collection.Any(r => SameId(r, uuid)))
                        {
                            Reply(context, HttpStatusCode.Conflict, Diagnosis("A resource with this UUID exists."));
                            return;
                        }
                        resource["$uuid"] = uuid.ToString();
                        resource["$published"] = DateTime.UtcNow;
                        Store(resource, receivedStatus);
                        collection.Add(resource);
                        Reply(context, HttpStatusCode.Created, resource);
                        return;
                    case "PUT":
                        // A transfer is updated at the collection's URL, by the UUID it carries.
                        var update = ReadBody(context);
                        Replace(context, collection, update, (string)update["$uuid"], receivedStatus);
                        return;
                }
            }
            else if (segments.Length == 3)
            {
                switch (method)
                {
                    case "GET":
                        Guid uuid;
                        var found = Guid.TryParse(segments[2], out uuid) ? collection.FirstOrDefault(r => SameId(r, uuid)) : null;
                        if (found == null)
                            Reply(context, HttpStatusCode.NotFound, Diagnosis("No such resource."));
                        else
                            Reply(context, HttpStatusCode.OK, found);
                        return;
                    case "PUT":
                        Replace(context, collection, ReadBody(context), segments[2], receivedStatus);
                        return;
                }
            }

            Reply(context, HttpStatusCode.MethodNotAllowed, Diagnosis("Not supported."));
        }

        private void Replace(HttpListenerContext context, List<JObject> collection, JObject resource, string id, string receivedStatus)
        {
            Guid uuid;
            var index = Guid.TryParse(id, out uuid) ? collection.FindIndex(r => SameId(r, uuid)) : -1;
            if (index < 0)
            {
                Reply(context, HttpStatusCode.NotFound, Diagnosis("No such resource."));
                return;
            }
            resource["$uuid"] = uuid.ToString();
            resource["$published"] = collection[index]["$published"];
            Store(resource, receivedStatus);
            collection[index] = resource;
            Reply(context, HttpStatusCode.OK, resource);
        }

        /// <summary>
        /// What the service keeps of a resource it receives: not the entry fields the client
        /// sent it with, and the status it takes on arrival.
        /// </summary>
        private static void Store(JObject resource, string receivedStatus)
        {
            resource.Remove("$url");
            resource.Remove("$httpMethod");
            resource["$etag"] = Guid.NewGuid().ToString("N");
            resource["$updated"] = DateTime.UtcNow;
            resource["Status"] = receivedStatus;
        }

        private static bool SameId(JObject resource, Guid uuid)
        {
            Guid id;
            return Guid.TryParse((string)resource["$uuid"], out id) && id == uuid;
        }

        /// <summary>
        /// The resources a "where" filter selects, in the order they were last updated. Only
        /// comparisons of updated with a date (updated ge @date@), joined by "and", are served.
        /// </summary>
        private static IEnumerable<JObject> Filter(IEnumerable<JObject> resources, HttpListenerRequest request)
        {
            var result = resources.OrderBy(r => (DateTime)r["$updated"]);
            var where = request.QueryString["where"];
            if (string.IsNullOrWhiteSpace(where))
                return result;

            var conditions = Regex.Matches(where, @"(\w+)\s+ge\s+@([^@]+)@");
            var remainder = Regex.Replace(Regex.Replace(where, @"(\w+)\s+ge\s+@([^@]+)@", string.Empty), @"[()\s]|and", string.Empty, RegexOptions.IgnoreCase);
            if (conditions.Count == 0 || remainder.Length > 0)
                throw new ArgumentException("Unsupported filter: " + where);

            IEnumerable<JObject> filtered = result;
            foreach (Match condition in conditions)
            {
                if (!Is(condition.Groups[1].Value, "updated"))
                    throw new ArgumentException("Unsupported filter property: " + condition.Groups[1].Value);
                var from = DateTime.Parse(condition.Groups[2].Value, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                filtered = filtered.Where(r => (DateTime)r["$updated"] >= from);
            }
            return filtered;
        }

        /// <summary>
        /// One page of a feed: startIndex (from 0) and count (50 when not given).
        /// </summary>
        private static JObject Feed(IEnumerable<JObject> resources, HttpListenerRequest request)
        {
            var all = resources.ToList();
            int startIndex, count;
            if (!int.TryParse(request.QueryString["startIndex"], out startIndex) || startIndex < 0)
                startIndex = 0;
            if (!int.TryParse(request.QueryString["count"], out count) || count < 0)
                count = DefaultPageSize;
            var page = all.Skip(startIndex).Take(count).ToList();

            var feed = new JObject
            {
                ["$totalResults"] = all.Count,
                ["$startIndex"] = startIndex,
                ["$itemsPerPage"] = page.Count,
                ["$resources"] = new JArray(page)
            };
            // The feed is as recent as the first resource on the page.
            if (page.Count > 0 && page[0]["$updated"] != null)
                feed["$updated"] = page[0]["$updated"];
            return feed;
        }

        private static JObject ReadBody(HttpListenerContext context)
        {
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        private static JObject Diagnosis(string message)
        {
            return new JObject { ["$diagnoses"] = new JArray(new JObject { ["severity"] = "error", ["message"] = message }) };
        }

        private static void Reply(HttpListenerContext context, HttpStatusCode status, JObject body)
        {
            try
            {
                var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                context.Response.StatusCode = (int)status;
                context.Response.ContentType = "application/json";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (HttpListenerException)
            {
                // The client went away.
            }
        }

        private static bool Is(string segment, string name)
        {
            return string.Equals(segment, name, StringComparison.OrdinalIgnoreCase);
        }
    }
}
