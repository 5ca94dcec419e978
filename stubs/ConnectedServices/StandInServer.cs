// Common part of the stand-ins for the online business services the HR module calls (employee
// records, organisation, payroll documents, account provisioning), which cannot be had here: an
// HTTP server on this machine that answers JSON requests, requires a bearer authorisation header
// (the sign-in stand-in's tokens cannot be checked here, so any bearer token is accepted), reads
// the OData-style filters and the page/page_items paging the clients send, and hands back what it
// holds.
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

namespace ConnectedServices
{
    public abstract class StandInServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _basePath;
        private Thread _thread;

        protected readonly object Sync = new object();

        protected StandInServer(string baseUri)
        {
            var uri = new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/");
            BaseUri = uri.ToString();
            _basePath = uri.AbsolutePath;
            _listener.Prefixes.Add(BaseUri);
        }

        public string BaseUri { get; }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = GetType().Name };
            _thread.Start();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
            {
                _listener.Stop();
            }

            _listener.Close();
        }

        /// <summary>
        /// What one request is: its method, the path segments after the base, its query and its
        /// JSON body (null when it has none).
        /// </summary>
        protected class Call
        {
            public string Method;
            public string[] Segments;
            public IDictionary<string, string> Query;
            public JToken Body;
            public byte[] Content;
            public IDictionary<string, string> Headers;
        }

        /// <summary>
        /// An answer: status, body (none for null) and extra headers.
        /// </summary>
        protected class Answer
        {
            public int Status;
            public JToken Body;
            public IDictionary<string, string> Headers = new Dictionary<string, string>();

            public static Answer Of(int status, JToken body = null) => new Answer { Status = status, Body = body };

            public static Answer NotFound(string what) => Of(404, new JObject { ["Message"] = what + " not found." });

            public static Answer BadRequest(string message) => Of(400, new JObject { ["Message"] = message });
        }

        /// <summary>
        /// Answers one call (under the lock); null for a route the service does not have.
        /// </summary>
        protected abstract Answer Route(Call call);

        private void Serve()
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

                Answer answer;
                try
                {
                    answer = Handle(context.Request);
                }
                catch (Exception e)
                {
                    answer = Answer.Of(500, new JObject { ["Message"] = e.Message });
                }

                Write(context.Response, answer);
            }
        }

        /// <summary>
        /// Paths that need no sign-in (an upload address handed out by the service carries its
        /// own authority).
        /// </summary>
        protected virtual bool IsOpen(string[] segments) => false;

        private Answer Handle(HttpListenerRequest request)
        {
            var segments = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring(_basePath.Length).Trim('/')).Split('/');
            var authorisation = request.Headers["Authorization"];
            if (!IsOpen(segments) && (authorisation == null || !authorisation.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || authorisation.Length <= "Bearer ".Length))
            {
                return Answer.Of(401, new JObject { ["Message"] = "Not signed in." });
            }

            byte[] content;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                content = buffer.ToArray();
            }

            var body = (request.ContentType ?? "application/json").StartsWith("application/json", StringComparison.OrdinalIgnoreCase) ? Encoding.UTF8.GetString(content) : null;
            var call = new Call
            {
                Method = request.HttpMethod,
                Segments = segments,
                Content = content,
                Query = request.QueryString.AllKeys.Where(k => k != null).ToDictionary(k => k, k => request.QueryString[k], StringComparer.OrdinalIgnoreCase),
                Body = string.IsNullOrWhiteSpace(body) ? null : Parse(body),
                Headers = request.Headers.AllKeys.ToDictionary(k => k, k => request.Headers[k], StringComparer.OrdinalIgnoreCase)
            };

            lock (Sync)
            {
                return Route(call) ?? Answer.Of(404, new JObject { ["Message"] = "No such operation: " + call.Method + " " + string.Join("/", call.Segments) });
            }
        }

        private static void Write(HttpListenerResponse response, Answer answer)
        {
            response.StatusCode = answer.Status;
            foreach (var header in answer.Headers)
            {
                response.Headers[header.Key] = header.Value;
            }

            if (answer.Body != null)
            {
                var bytes = Encoding.UTF8.GetBytes(answer.Body.ToString(Formatting.None));
                response.ContentType = "application/json";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }

            response.Close();
        }

        /// <summary>
        /// Dates stay the text they were sent as, so they are handed back as they came.
        /// </summary>
        protected static JToken Parse(string json)
        {
            using (var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None })
            {
                return JToken.Load(reader);
            }
        }

        protected static string Now() => DateTimeOffset.UtcNow.ToString("o", CultureInfo.InvariantCulture);

        /// <summary>
        /// A page of the items (page counts from 1; page_items, 100 when not asked for), with the
        /// paging headers the clients read.
        /// </summary>
        protected static Answer Page(Call call, IList<JObject> items)
        {
            int page = call.Query.TryGetValue("page", out var p) && int.TryParse(p, out var pn) && pn > 0 ? pn : 1;
            int size = call.Query.TryGetValue("page_items", out var s) && int.TryParse(s, out var sn) && sn > 0 ? sn : 100;
            int pages = Math.Max(1, (items.Count + size - 1) / size);
            var answer = Answer.Of(200, new JArray(items.Skip((page - 1) * size).Take(size).Select(i => i.DeepClone())));
            answer.Headers["X-Pagination-TotalPages"] = pages.ToString(CultureInfo.InvariantCulture);
            answer.Headers["X-Pagination-CurrentPage"] = page.ToString(CultureInfo.InvariantCulture);
            answer.Headers["X-Pagination-TotalCount"] = items.Count.ToString(CultureInfo.InvariantCulture);
            return answer;
        }

        /// <summary>
        /// Keeps the items that meet every clause of an OData-style filter ("Field op value" joined
        /// by "and"; op is eq, ne, gt, ge, lt or le; a value in quotes is text, one that reads as a
        /// date is compared as a date).
        /// </summary>
        protected static IList<JObject> Filter(IEnumerable<JObject> items, string filter)
        {
            var list = items.ToList();
            if (string.IsNullOrWhiteSpace(filter))
            {
                return list;
            }

            foreach (var clause in Regex.Split(filter, @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                var match = Regex.Match(clause.Trim(), @"^(\w+)\s+(eq|ne|gt|ge|lt|le)\s+(.+)$", RegexOptions.IgnoreCase);
                if (!match.Success)
                {
                    throw new ArgumentException("Unsupported filter: " + clause);
                }

                var field = match.Groups[1].Value;
                var op = match.Groups[2].Value.ToLowerInvariant();
                var value = match.Groups[3].Value.Trim().Trim('\'');
                list = list.Where(item => Meets(item[field], op, value)).ToList();
            }

            return list;
        }

        private static bool Meets(JToken token, string op, string value)
        {
            var text = token == null || token.Type == JTokenType.Null ? null : token.ToString();
            int comparison;
            if (text != null
                && DateTimeOffset.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var date)
                && DateTimeOffset.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var itemDate))
            {
                comparison = itemDate.CompareTo(date);
            }
            else if (text == null)
            {
                return op == "ne";
            }
            else
            {
                comparison = string.Compare(text, value, StringComparison.OrdinalIgnoreCase);
            }

            switch (op)
            {
                case "eq": return comparison == 0;
                case "ne": return comparison != 0;
                case "gt": return comparison > 0;
                case "ge": return comparison >= 0;
                case "lt": return comparison < 0;
                default: return comparison <= 0;
            }
        }

        /// <summary>
        /// Copies the members the change gives (those not null) onto the target.
        /// </summary>
        protected static void Merge(JObject target, JObject change)
        {
            foreach (var property in change.Properties())
            {
                if (property.Value.Type != JTokenType.Null)
                {
                    target[property.Name] = property.Value.DeepClone();
                }
            }
        }

        protected static bool TryGuid(string text, out Guid id) => Guid.TryParse(text, out id);
    }
}
