// Stand-in for the wage verification web API, which cannot be had here. It serves, on this machine,
// the calls the payroll's wage verification client
// (QuaviTia.Payroll.WageVerification.Infrastructure.Services) makes, and keeps what it is sent:
// companies, the services they take, their wage verification setting (opted out or not), their
// employments and the services those take, and the payroll records of each employment's pay
// periods. It hands back the company's setting and the employments taking part in wage
// verification. Every call needs a bearer authorisation header; the authentication service
// stand-in's tokens cannot be checked here, so any bearer token is accepted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WageVerificationApi
{
    public class WageVerificationApi : IDisposable
    {
        private const string WageVerificationService = "WAGE_VERIFICATION";

        /// <summary>
        /// An update carries whole lists (a corrected period's payments): they replace those held.
        /// </summary>
        private static readonly JsonMergeSettings ReplaceLists = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace };

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _basePath;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Company> _companies = new Dictionary<string, Company>(StringComparer.OrdinalIgnoreCase);
        private Thread _thread;

        private class Company
        {
            public JObject Resource;
            public JObject Setting;
            public readonly Dictionary<string, Employment> Employments = new Dictionary<string, Employment>(StringComparer.OrdinalIgnoreCase);
        }

        private class Employment
        {
            public JObject Resource;
            public readonly Dictionary<string, JObject> Payrolls = new Dictionary<string, JObject>(StringComparer.OrdinalIgnoreCase);
        }

        /// <param name="baseUri">Where the API is served, e.g. http://127.0.0.1:18095/.</param>
        public WageVerificationApi(string baseUri)
        {
            var uri = new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/");
            _basePath = uri.AbsolutePath;
            _listener.Prefixes.Add(uri.ToString());
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "Wage verification API stand-in" };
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

        #region What the service holds

        public JObject GetCompany(string companyId) => Read(companyId, c => c.Resource);

        /// <summary>
        /// The company's wage verification setting (wvOptOut); null until the company takes the
        /// service.
        /// </summary>
        public JObject GetSetting(string companyId) => Read(companyId, c => c.Setting);

        public IList<JObject> GetEmployments(string companyId)
        {
            lock (_lock)
            {
                return _companies.TryGetValue(companyId, out var company)
                    ? company.Employments.Values.Select(e => (JObject)e.Resource.DeepClone()).ToList()
                    : new List<JObject>();
            }
        }

        /// <summary>
        /// The payroll records of an employment, each carrying its id.
        /// </summary>
        public IList<JObject> GetPayrolls(string companyId, string employmentId)
        {
            lock (_lock)
            {
                return _companies.TryGetValue(companyId, out var company) && company.Employments.TryGetValue(employmentId, out var employment)
                    ? employment.Payrolls.Values.Select(p => (JObject)p.DeepClone()).ToList()
                    : new List<JObject>();
            }
        }

        private JObject Read(string companyId, Func<Company, JObject> item)
        {
            lock (_lock)
            {
                return _companies.TryGetValue(companyId, out var company) ? (JObject)item(company)?.DeepClone() : null;
            }
        }

        #endregion

        #region Serving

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

                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Respond(context.Response, 500, Error(e.Message));
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var response = context.Response;
            var segments = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring(_basePath.Length).Trim('/')).Split('/');

            var authorisation = request.Headers["Authorization"];
            if (authorisation == null || !authorisation.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || authorisation.Length <= "Bearer ".Length)
            {
                Respond(response, 401, Error("Not signed in."));
                return;
            }

            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            var json = string.IsNullOrWhiteSpace(body) ? null : JObject.Parse(body);
            var method = request.HttpMethod;

            lock (_lock)
            {
                // core/companies
                if (Matches(segments, "core", "companies") && method == "POST")
                {
                    var id = (string)json?["id"] ?? Guid.NewGuid().ToString("D");
                    if (_companies.ContainsKey(id))
                    {
                        Respond(response, 409, Error("The company is already registered."));
                        return;
                    }

                    json["id"] = id;
                    _companies[id] = new Company { Resource = json };
                    Respond(response, 201, json);
                    return;
                }

                if (segments.Length < 3 || !_companies.TryGetValue(segments[2], out var company))
                {
                    Respond(response, 404, Error("No such company."));
                    return;
                }

                // core/companies/{companyId}
                if (Matches(segments, "core", "companies", null) && method == "PATCH")
                {
                    company.Resource.Merge(json, ReplaceLists);
                    Respond(response, 204, null);
                    return;
                }

                // core/companies/{companyId}/services
                if (Matches(segments, "core", "companies", null, "services") && method == "POST")
                {
                    if (!AddServices(company.Resource, json?["services"]))
                    {
                        Respond(response, 409, Error("The company already takes these services."));
                        return;
                    }

                    if (HasService(company.Resource) && company.Setting == null)
                    {
                        company.Setting = new JObject { ["wvOptOut"] = false };
                    }

                    Respond(response, 201, null);
                    return;
                }

                // core/companies/{companyId}/wage-verification/settings
                if (Matches(segments, "core", "companies", null, "wage-verification", "settings") && method == "GET")
                {
                    Respond(response, 200, company.Setting == null ? new JArray() : new JArray(company.Setting.DeepClone()));
                    return;
                }

                // wage-verification/companies/{companyId}/settings
                if (Matches(segments, "wage-verification", "companies", null, "settings") && method == "PATCH")
                {
                    if (company.Setting == null)
                    {
                        Respond(response, 404, Error("The company does not take wage verification."));
                        return;
                    }

                    company.Setting.Merge(json, ReplaceLists);
                    Respond(response, 204, null);
                    return;
                }

                // wage-verification/companies/{companyId}/employments/records
                if (Matches(segments, "wage-verification", "companies", null, "employments", "records") && method == "GET")
                {
                    Respond(response, 200, new JArray(company.Employments.Values
                        .Where(e => HasService(e.Resource) && (bool?)e.Resource["wvOptOut"] != true)
                        .Select(e => (string)e.Resource["id"])));
                    return;
                }

                // core/companies/{companyId}/employments
                if (Matches(segments, "core", "companies", null, "employments") && method == "POST")
                {
                    var id = (string)json?["id"] ?? Guid.NewGuid().ToString("D");
                    if (company.Employments.ContainsKey(id))
                    {
                        Respond(response, 409, Error("The employment already exists."));
                        return;
                    }

                    json["id"] = id;
                    company.Employments[id] = new Employment { Resource = json };
                    Respond(response, 201, json);
                    return;
                }

                if (segments.Length < 5 || !company.Employments.TryGetValue(segments[4], out var employment))
                {
                    Respond(response, 404, Error("No such employment."));
                    return;
                }

                // core/companies/{companyId}/employments/{employmentId}
                if (Matches(segments, "core", "companies", null, "employments", null) && method == "PATCH")
                {
                    employment.Resource.Merge(json, ReplaceLists);
                    Respond(response, 204, null);
                    return;
                }

                // core/companies/{companyId}/employments/{employmentId}/services
                if (Matches(segments, "core", "companies", null, "employments", null, "services") && method == "POST")
                {
                    var service = json?["service"];
                    if (!AddServices(employment.Resource, service == null ? null : new JArray(service)))
                    {
                        Respond(response, 409, Error("The employment already takes this service."));
                        return;
                    }

                    Respond(response, 201, null);
                    return;
                }

                // wage-verification/companies/{companyId}/employments/{employmentId}/payrolls
                if (Matches(segments, "wage-verification", "companies", null, "employments", null, "payrolls") && method == "POST")
                {
                    var id = (string)json?["id"];
                    if (id == null)
                    {
                        Respond(response, 400, Error("A payroll record needs an id."));
                        return;
                    }

                    if (employment.Payrolls.ContainsKey(id))
                    {
                        Respond(response, 409, Error("The payroll record already exists."));
                        return;
                    }

                    employment.Payrolls[id] = json;
                    Respond(response, 201, null);
                    return;
                }

                // wage-verification/companies/{companyId}/employments/{employmentId}/payrolls/{payrollId}
                if (Matches(segments, "wage-verification", "companies", null, "employments", null, "payrolls", null))
                {
                    if (!employment.Payrolls.TryGetValue(segments[6], out var payroll))
                    {
                        Respond(response, 404, Error("No such payroll record."));
                        return;
                    }

                    if (method == "PATCH")
                    {
                        payroll.Merge(json, ReplaceLists);
                        Respond(response, 204, null);
                        return;
                    }

                    if (method == "DELETE")
                    {
                        employment.Payrolls.Remove(segments[6]);
                        Respond(response, 204, null);
                        return;
                    }
                }

                Respond(response, 404, Error("No such operation."));
            }
        }

        /// <summary>
        /// Adds the services the resource does not take yet; false when it takes them all already.
        /// </summary>
        private static bool AddServices(JObject resource, JToken services)
        {
            var taken = resource["services"] as JArray ?? new JArray();
            resource["services"] = taken;
            var added = false;
            foreach (var service in services ?? new JArray())
            {
                if (taken.All(t => (string)t != (string)service))
                {
                    taken.Add((string)service);
                    added = true;
                }
            }

            return added;
        }

        private static bool HasService(JObject resource) =>
            (resource["services"] as JArray)?.Any(s => (string)s == WageVerificationService) == true;

        /// <summary>
        /// True when the path has these segments; a null part matches any one segment.
        /// </summary>
        private static bool Matches(string[] segments, params string[] parts) =>
            segments.Length == parts.Length && parts.Select((p, i) => p == null || p == segments[i]).All(m => m);

        private static JObject Error(string message) => new JObject { ["error"] = new JObject { ["message"] = message } };

        private static void Respond(HttpListenerResponse response, int status, JToken body)
        {
            response.StatusCode = status;
            if (body != null)
            {
                var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                response.ContentType = "application/json";
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
            }

            response.Close();
        }

        #endregion
    }
}
