// Stand-in for the employee self-service (ESS) portal's web API and its files-and-folders drive,
// which cannot be had here. It serves, on this machine, the calls the ESS client (ESSClient) and
// the drive client (ExportDocuments' Employee.Self.Service, over Rapid) make, and keeps what it is
// sent: companies and the services they turn on, their payslip settings and subscription,
// employments and their services, payslips, P60s, and files uploaded to the drive. It hands all of
// it back, a page at a time and filtered as the clients ask ($filter clauses such as `services in
// ["Payslips"]` or `timesheetDate ge 2024-01-01`). Timesheets, absence requests, starter forms and
// changes of details are what employees enter on the portal itself; a host of the stand-in adds
// them with AddTimesheet, AddEmployeeAbsence, AddStarter and AddEmployeeUpdate, and the payroll
// answers each of the last three by patching its status. Every call needs an authorisation header
// holding a token: with the "Bearer" scheme, or bare as some of the payroll's calls send the token
// the user signed in with; the sign-in stand-in's tokens cannot be checked here, so any token is
// accepted.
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

namespace EssPortal
{
    public class EssPortal : IDisposable
    {
        private const int DefaultPageSize = 100;

        private readonly HttpListener _listener = new HttpListener();
        private readonly string _baseUri;
        private readonly string _basePath;
        private readonly object _lock = new object();
        private readonly Dictionary<string, Company> _companies = new Dictionary<string, Company>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Upload> _uploads = new Dictionary<string, Upload>(StringComparer.OrdinalIgnoreCase);
        private Thread _thread;

        private class Company
        {
            public JObject Resource;
            public JObject PayslipSetting;
            public JObject Subscription = new JObject();
            public readonly List<JObject> Employments = new List<JObject>();
            public readonly List<JObject> Payslips = new List<JObject>();
            public readonly List<JObject> P60s = new List<JObject>();
            public readonly List<JObject> Timesheets = new List<JObject>();
            public readonly List<JObject> EmployeeAbsences = new List<JObject>();
            public readonly List<JObject> Starters = new List<JObject>();
            public readonly List<JObject> EmployeeUpdates = new List<JObject>();
        }

        private class Upload
        {
            public string CompanyId;
            public JObject File;
            public byte[] Content;
            public bool Completed;
        }

        /// <param name="baseUri">Where the API and the drive are served, e.g. http://127.0.0.1:18090/.</param>
        public EssPortal(string baseUri)
        {
            var uri = new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/");
            _baseUri = uri.ToString();
            _basePath = uri.AbsolutePath;
            _listener.Prefixes.Add(_baseUri);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "ESS portal stand-in" };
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

        #region What the portal holds

        /// <summary>
        /// A timesheet an employee entered on the portal for an employment of the company: its id,
        /// employmentId, timesheetDate (yyyy-MM-dd), status (DRAFT, SUBMITTED, APPROVED or REJECTED),
        /// note and records (payTypeId, payTypeName, hours, mins).
        /// </summary>
        public void AddTimesheet(string companyId, JObject timesheet)
        {
            lock (_lock)
            {
                CompanyOf(companyId).Timesheets.Add((JObject)timesheet.DeepClone());
            }
        }

        /// <summary>
        /// An absence an employee requested on the portal for an employment of the company: its
        /// id, employmentId, externalHrAbsenceId, absenceType, paid, requestType, units,
        /// requestedAmount, startDate, endDate, created and status (PENDING, APPROVED, REJECTED or
        /// CANCELLED). The payroll filters requests by their creation day as createdDate.
        /// </summary>
        public void AddEmployeeAbsence(string companyId, JObject absence)
        {
            lock (_lock)
            {
                var copy = (JObject)absence.DeepClone();
                copy["companyId"] = CompanyOf(companyId).Resource["id"];
                copy["createdDate"] = copy["created"];
                CompanyOf(companyId).EmployeeAbsences.Add(copy);
            }
        }

        public IList<JObject> GetEmployeeAbsences(string companyId) => Copy(companyId, c => c.EmployeeAbsences);

        /// <summary>
        /// A starter form a new employee filled in on the portal for the company: its id, personal,
        /// pay and tax details as the form's coded texts, and starterStatus (SUBMITTED once sent to
        /// the employer). The payroll filters starters by that status as status.
        /// </summary>
        public void AddStarter(string companyId, JObject starter)
        {
            lock (_lock)
            {
                var copy = (JObject)starter.DeepClone();
                copy["status"] = copy["starterStatus"];
                CompanyOf(companyId).Starters.Add(copy);
            }
        }

        public IList<JObject> GetStarters(string companyId) => Copy(companyId, c => c.Starters);

        /// <summary>
        /// A change of details an employee asked for on the portal: its id, employmentId, status
        /// (e.g. ACCEPTED) and the details changed (firstname, surname, email, addressLine1 to 4,
        /// postcode, bank details, telephone, mobilePhone, maritalStatus). The payroll lists them
        /// filtered by status.
        /// </summary>
        public void AddEmployeeUpdate(string companyId, JObject update)
        {
            lock (_lock)
            {
                CompanyOf(companyId).EmployeeUpdates.Add((JObject)update.DeepClone());
            }
        }

        public IList<JObject> GetEmployeeUpdates(string companyId) => Copy(companyId, c => c.EmployeeUpdates);

        public IList<JObject> GetEmployments(string companyId) => Copy(companyId, c => c.Employments);

        public IList<JObject> GetPayslips(string companyId) => Copy(companyId, c => c.Payslips);

        private IList<JObject> Copy(string companyId, Func<Company, List<JObject>> items)
        {
            lock (_lock)
            {
                return _companies.TryGetValue(companyId, out var company) ? items(company).Select(i => (JObject)i.DeepClone()).ToList() : new List<JObject>();
            }
        }

        private Company CompanyOf(string companyId)
        {
            if (!_companies.TryGetValue(companyId, out var company))
            {
                company = new Company { Resource = new JObject { ["id"] = companyId.ToLowerInvariant(), ["services"] = new JArray() } };
                _companies[companyId] = company;
            }

            return company;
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
            var path = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring(_basePath.Length).Trim('/'));
            var segments = path.Split('/');

            if (request.HttpMethod == "PUT" && segments.Length == 2 && segments[0] == "uploads")
            {
                // The upload address the drive handed out carries its own authority.
                Store(segments[1], request, response);
                return;
            }

            var authorisation = request.Headers["Authorization"];
            var token = authorisation != null && authorisation.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? authorisation.Substring("Bearer ".Length) : authorisation;
            if (string.IsNullOrWhiteSpace(token))
            {
                Respond(response, 401, Error("Not signed in."));
                return;
            }

            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            var json = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);

            lock (_lock)
            {
                if (segments[0] == "organisations")
                {
                    Drive(request, response, segments, json);
                }
                else
                {
                    Portal(request, response, request.HttpMethod, segments, json);
                }
            }
        }

        private void Portal(HttpListenerRequest request, HttpListenerResponse response, string method, string[] segments, JToken json)
        {
            var route = string.Join("/", segments.Select((x, i) => IsName(segments, i) ? x : "*"));
            Company company = null;
            if (segments.Length > 2 && segments[1] == "companies")
            {
                _companies.TryGetValue(segments[2], out company);
            }

            switch (method + " " + route)
            {
                case "POST core/companies":
                    var id = (string)json["serverReference"];
                    if (_companies.ContainsKey(id))
                    {
                        Respond(response, 409, Conflict("The company is already registered.", id));
                        return;
                    }

                    var created = CompanyOf(id);
                    Merge(created.Resource, (JObject)json, "serverReference", "suppressEmail");
                    created.Resource["created"] = created.Resource["updated"] = DateTime.UtcNow;
                    Respond(response, 201, created.Resource);
                    return;
            }

            if (segments.Length > 2 && segments[1] == "companies" && company == null)
            {
                Respond(response, 404, Error("No such company."));
                return;
            }

            switch (method + " " + route)
            {
                case "GET core/companies/*":
                    Respond(response, 200, company.Resource);
                    return;
                case "PATCH core/companies/*":
                    Merge(company.Resource, (JObject)json);
                    company.Resource["updated"] = DateTime.UtcNow;
                    Respond(response, 204, null);
                    return;
                case "POST core/companies/*/services":
                    var services = (JArray)company.Resource["services"];
                    foreach (var service in json["services"].Where(x => !services.Any(y => y.ToString() == x.ToString())))
                    {
                        services.Add(service);
                    }

                    Respond(response, 202, null);
                    return;
                case "GET core/companies/*/settings":
                    if (company.PayslipSetting == null)
                    {
                        company.PayslipSetting = new JObject { ["id"] = Guid.NewGuid(), ["type"] = "PayslipSetting", ["payslipNotifications"] = true, ["showHolidays"] = false };
                    }

                    Respond(response, 200, new JArray(new[] { company.PayslipSetting }.Where(x => Matches(x, request.QueryString["$filter"], true))));
                    return;
                case "PATCH payslips/companies/*/settings/*":
                    if (company.PayslipSetting == null || !SameId(company.PayslipSetting, segments[4]))
                    {
                        Respond(response, 404, Error("No such settings."));
                        return;
                    }

                    Merge(company.PayslipSetting, (JObject)json);
                    Respond(response, 204, null);
                    return;
                case "GET core/companies/*/subscription":
                    Respond(response, 200, company.Subscription);
                    return;
                case "PATCH core/companies/*/subscription":
                    Merge(company.Subscription, (JObject)json);
                    Respond(response, 204, null);
                    return;
                case "GET core/tax-years":
                    Respond(response, 200, TaxYears());
                    return;
                case "GET core/companies/*/employments":
                    Page(request, response, company.Employments);
                    return;
                case "POST core/companies/*/employments":
                    Create(response, company.Employments, (JObject)json, "id", "suppressEmail");
                    return;
                case "GET core/companies/*/employments/*":
                case "PATCH core/companies/*/employments/*":
                case "DELETE core/companies/*/employments/*":
                    Item(response, method, company.Employments, segments[4], (JObject)json);
                    return;
                case "POST core/companies/*/employments/*/services":
                case "PATCH core/companies/*/employments/*/services":
                    var employment = company.Employments.FirstOrDefault(e => SameId(e, segments[4]));
                    if (employment == null)
                    {
                        Respond(response, 404, Error("No such employment."));
                        return;
                    }

                    var held = (JArray)(employment["services"] ?? (employment["services"] = new JArray()));
                    var named = held.FirstOrDefault(x => x.ToString() == json["service"].ToString());
                    if (method == "POST" && named != null)
                    {
                        Respond(response, 409, Conflict("The employment already has the service.", segments[4]));
                        return;
                    }

                    if (method == "POST")
                    {
                        held.Add(json["service"]);
                    }
                    else
                    {
                        named?.Remove();
                    }

                    Respond(response, 202, employment);
                    return;
                case "GET payslips/companies/*/payslips":
                    Page(request, response, company.Payslips);
                    return;
                case "POST payslips/companies/*/payslips":
                    CreateAll(response, company.Payslips, (JArray)json["payslips"], company);
                    return;
                case "PATCH payslips/companies/*/employments/*/payslips/*":
                    Item(response, method, company.Payslips.Where(p => SameId(p, segments[4], "employmentId")).ToList(), segments[6], (JObject)json);
                    return;
                case "GET p60s/companies/*/p60s":
                    Page(request, response, company.P60s);
                    return;
                case "POST p60s/companies/*/p60s":
                    CreateAll(response, company.P60s, (JArray)json["p60s"], company);
                    return;
                case "PATCH p60s/companies/*/employments/*/p60s/*":
                    Item(response, method, company.P60s.Where(p => SameId(p, segments[4], "employmentId")).ToList(), segments[6], (JObject)json);
                    return;
                case "GET timesheets/companies/*/timesheets":
                    Page(request, response, company.Timesheets);
                    return;
                case "GET core/companies/*/employee-absences":
                    Page(request, response, company.EmployeeAbsences);
                    return;
                case "PATCH core/companies/*/employee-absences/*":
                    Item(response, method, company.EmployeeAbsences, segments[4], (JObject)json);
                    return;
                case "GET core/companies/*/employee-updates":
                    Page(request, response, company.EmployeeUpdates);
                    return;
                case "PATCH core/companies/*/employee-updates/*":
                    Item(response, method, company.EmployeeUpdates, segments[4], (JObject)json);
                    return;
                case "GET starters/companies/*/starters":
                    Page(request, response, company.Starters);
                    return;
                case "PATCH starters/companies/*/starters/*":
                    Item(response, method, company.Starters, segments[4], (JObject)json);
                    foreach (var starter in company.Starters.Where(x => SameId(x, segments[4])))
                    {
                        starter["status"] = starter["starterStatus"];
                    }

                    return;
            }

            Respond(response, 404, Error("No such resource."));
        }

        /// <summary>
        /// The literal segments of a route; the others are ids.
        /// </summary>
        private static bool IsName(string[] segments, int i)
        {
            if (i == 0)
            {
                return true;
            }

            var previous = segments[i - 1];
            return !(previous == "companies" || previous == "employments" || previous == "employee-absences" || previous == "employee-updates" || previous == "payslips" && i == segments.Length - 1
                     || previous == "starters" && i == segments.Length - 1
                     || previous == "p60s" && i == segments.Length - 1 || previous == "settings" && segments[0] == "payslips");
        }

        private static JArray TaxYears()
        {
            var today = DateTime.Today;
            var current = today < new DateTime(today.Year, 4, 6) ? today.Year - 1 : today.Year;
            var years = new JArray();
            for (var start = current - 6; start <= current + 1; start++)
            {
                years.Add(new JObject { ["id"] = $"{start}-{(start + 1) % 100:00}", ["taxYear"] = $"{start}/{start + 1}" });
            }

            return years;
        }

        private void Create(HttpListenerResponse response, List<JObject> items, JObject item, params string[] dropped)
        {
            var id = (string)item["id"];
            if (id != null && items.Any(i => SameId(i, id)))
            {
                Respond(response, 409, Conflict("Already exists.", id));
                return;
            }

            var created = new JObject();
            Merge(created, item, dropped.Where(d => d != "id").ToArray());
            created["id"] = (id ?? Guid.NewGuid().ToString()).ToLowerInvariant();
            created["services"] = created["services"] ?? new JArray();
            created["created"] = created["updated"] = DateTime.UtcNow;
            items.Add(created);
            Respond(response, 201, created);
        }

        /// <summary>
        /// A batch is taken whole or not at all: items whose ids the portal already holds make it a
        /// conflict naming them.
        /// </summary>
        private void CreateAll(HttpListenerResponse response, List<JObject> items, JArray batch, Company company)
        {
            var existing = batch.Select(b => (string)b["id"]).Where(id => id != null && items.Any(i => SameId(i, id))).ToArray();
            if (existing.Any())
            {
                Respond(response, 409, Conflict("Some items already exist.", existing));
                return;
            }

            var unknown = batch.Select(b => (string)b["employmentId"]).Where(e => !company.Employments.Any(x => SameId(x, e))).ToArray();
            if (unknown.Any())
            {
                Respond(response, 400, Error("Unknown employments: " + string.Join(", ", unknown)));
                return;
            }

            var created = new JArray();
            foreach (JObject item in batch)
            {
                var copy = (JObject)item.DeepClone();
                copy["id"] = ((string)item["id"] ?? Guid.NewGuid().ToString()).ToLowerInvariant();
                copy["companyId"] = company.Resource["id"];
                copy["created"] = copy["updated"] = DateTime.UtcNow;
                items.Add(copy);
                created.Add(copy);
            }

            Respond(response, 201, created);
        }

        private void Item(HttpListenerResponse response, string method, List<JObject> items, string id, JObject changes)
        {
            var item = items.FirstOrDefault(i => SameId(i, id));
            if (item == null)
            {
                Respond(response, 404, Error("Not found."));
                return;
            }

            switch (method)
            {
                case "GET":
                    Respond(response, 200, item);
                    return;
                case "PATCH":
                    Merge(item, changes, "suppressEmails", "suppressNotifications");
                    item["updated"] = DateTime.UtcNow;
                    Respond(response, 204, null);
                    return;
                default:
                    foreach (var company in _companies.Values)
                    {
                        company.Employments.Remove(item);
                    }

                    Respond(response, 204, null);
                    return;
            }
        }

        /// <summary>
        /// One page of the items the filter keeps: maxPageSize of them from the position nextToken
        /// names; nextToken is absent on the last page.
        /// </summary>
        private static void Page(HttpListenerRequest request, HttpListenerResponse response, List<JObject> items)
        {
            var kept = items.Where(i => Matches(i, request.QueryString["$filter"], false)).ToList();
            var start = int.TryParse(request.QueryString["nextToken"], out var next) ? next : 0;
            var size = int.TryParse(request.QueryString["maxPageSize"], out var max) && max > 0 ? max : DefaultPageSize;
            var page = new JObject { ["items"] = new JArray(kept.Skip(start).Take(size)) };
            if (start + size < kept.Count)
            {
                page["nextToken"] = (start + size).ToString(CultureInfo.InvariantCulture);
            }

            if (start > 0)
            {
                page["prevToken"] = Math.Max(0, start - size).ToString(CultureInfo.InvariantCulture);
            }

            Respond(response, 200, page);
        }

        #endregion

        #region Filters

        private static readonly Regex Clause = new Regex(@"^\s*(?<field>[A-Za-z_$][\w.$]*)\s+(?<op>in|eq|ne|ge|gt|le|lt|like)\s+(?<value>.+?)\s*$", RegexOptions.IgnoreCase);

        /// <summary>
        /// Keeps an item when every clause of the filter holds for it (clauses joined by "and" or
        /// "&amp;"). A settings filter may name just the kind of setting.
        /// </summary>
        private static bool Matches(JObject item, string filter, bool kindOnly)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return true;
            }

            if (kindOnly && !filter.Contains(" "))
            {
                return string.Equals((string)item["type"], filter, StringComparison.OrdinalIgnoreCase);
            }

            foreach (var part in Regex.Split(filter, @"\s+and\s+|\s*&\s*", RegexOptions.IgnoreCase))
            {
                var clause = Clause.Match(part);
                if (!clause.Success)
                {
                    throw new FormatException("Unreadable filter: " + part);
                }

                var field = item.SelectToken(clause.Groups["field"].Value, false)
                            ?? item.Properties().FirstOrDefault(p => string.Equals(p.Name, clause.Groups["field"].Value, StringComparison.OrdinalIgnoreCase))?.Value;
                var values = field is JArray array ? array.Select(v => v.ToString()).ToList() : new List<string> { field?.Type == JTokenType.Date ? ((DateTime)field).ToString("yyyy-MM-dd") : field?.ToString() };
                var op = clause.Groups["op"].Value.ToLowerInvariant();
                var value = clause.Groups["value"].Value;

                bool holds;
                if (op == "in")
                {
                    var wanted = JArray.Parse(value).Select(v => v.ToString()).ToList();
                    holds = values.Any(v => wanted.Any(w => string.Equals(v, w, StringComparison.OrdinalIgnoreCase)));
                }
                else
                {
                    value = value.Trim('"', '\'');
                    holds = values.Any(v => Compare(op, v, value));
                }

                if (!holds)
                {
                    return false;
                }
            }

            return true;
        }

        private static bool Compare(string op, string actual, string wanted)
        {
            if (actual == null)
            {
                return op == "ne";
            }

            int order;
            if (DateTime.TryParseExact(Prefix(actual, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var actualDate)
                && DateTime.TryParseExact(Prefix(wanted, 10), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var wantedDate))
            {
                order = actualDate.CompareTo(wantedDate);
            }
            else if (decimal.TryParse(actual, NumberStyles.Number, CultureInfo.InvariantCulture, out var actualNumber)
                     && decimal.TryParse(wanted, NumberStyles.Number, CultureInfo.InvariantCulture, out var wantedNumber))
            {
                order = actualNumber.CompareTo(wantedNumber);
            }
            else
            {
                order = string.Compare(actual, wanted, StringComparison.OrdinalIgnoreCase);
            }

            switch (op)
            {
                case "eq":
                case "like":
                    return order == 0;
                case "ne":
                    return order != 0;
                case "ge":
                    return order >= 0;
                case "gt":
                    return order > 0;
                case "le":
                    return order <= 0;
                default:
                    return order < 0;
            }
        }

        private static string Prefix(string value, int length) => value.Length > length ? value.Substring(0, length) : value;

        #endregion

        #region Drive

        /// <summary>
        /// Starting an upload gives the file an upload address; the file's content is PUT there,
        /// then the upload is completed, after which tracking reports it created.
        /// </summary>
        private void Drive(HttpListenerRequest request, HttpListenerResponse response, string[] segments, JToken json)
        {
            // organisations/{o}/companies/{c}/groups/{g}/drive[/...]
            if (segments.Length < 7 || segments[2] != "companies" || segments[4] != "groups" || segments[6] != "drive")
            {
                Respond(response, 404, Drive404());
                return;
            }

            var companyId = segments[3];
            var rest = segments.Skip(7).ToArray();
            var trackingId = request.QueryString["trackingId"];

            if (request.HttpMethod == "POST" && rest.Length == 0)
            {
                var id = Guid.NewGuid().ToString();
                _uploads[id] = new Upload { CompanyId = companyId, File = (JObject)json };
                var drive = _baseUri + string.Join("/", segments.Take(7).Select(Uri.EscapeDataString)) + "/" + Uri.EscapeDataString((string)json["name"]) + "/$service/";
                Respond(response, 201, new JObject
                {
                    ["$uuid"] = id,
                    ["uploadUrl"] = _baseUri + "uploads/" + id,
                    ["uploadCompleteUrl"] = drive + "completeUpload?trackingId=" + id,
                    ["trackingUrl"] = drive + "trackUpload?trackingId=" + id,
                    ["cancelUploadUrl"] = drive + "cancelUpload?trackingId=" + id
                });
                return;
            }

            if (rest.Length == 3 && rest[1] == "$service" && trackingId != null && _uploads.TryGetValue(trackingId, out var upload) && upload.CompanyId == companyId)
            {
                switch (request.HttpMethod + " " + rest[2])
                {
                    case "POST completeUpload":
                        if (upload.Content == null)
                        {
                            Respond(response, 400, Drive400("No content has been uploaded."));
                            return;
                        }

                        upload.Completed = true;
                        Respond(response, 202, new JObject());
                        return;
                    case "HEAD trackUpload":
                        Respond(response, upload.Completed ? 201 : 202, null);
                        return;
                    case "POST cancelUpload":
                        _uploads.Remove(trackingId);
                        Respond(response, 204, null);
                        return;
                }
            }

            if (request.HttpMethod == "GET" && rest.Length >= 1)
            {
                var file = _uploads.Values.FirstOrDefault(u => u.Completed && u.CompanyId == companyId && (string)u.File["name"] == rest.Last());
                if (file != null)
                {
                    Respond(response, 200, file.File);
                    return;
                }
            }

            Respond(response, 404, Drive404());
        }

        private void Store(string id, HttpListenerRequest request, HttpListenerResponse response)
        {
            using (var content = new MemoryStream())
            {
                request.InputStream.CopyTo(content);
                lock (_lock)
                {
                    if (!_uploads.TryGetValue(id, out var upload))
                    {
                        Respond(response, 404, Drive404());
                        return;
                    }

                    upload.Content = content.ToArray();
                }
            }

            Respond(response, 201, null);
        }

        private static JObject Drive404() => Drive400("Not found.");

        private static JObject Drive400(string message) => new JObject { ["$diagnoses"] = new JArray(new JObject { ["$severity"] = "error", ["$message"] = message }) };

        #endregion

        #region Answers

        private static bool SameId(JObject item, string id, string field = "id") => string.Equals((string)item[field], id, StringComparison.OrdinalIgnoreCase);

        private static void Merge(JObject target, JObject changes, params string[] dropped)
        {
            if (changes == null)
            {
                return;
            }

            foreach (var property in changes.Properties().Where(p => !dropped.Contains(p.Name) && p.Value.Type != JTokenType.Null))
            {
                target[property.Name] = property.Value.DeepClone();
            }
        }

        private static JObject Error(string message) => new JObject { ["error"] = new JObject { ["message"] = message } };

        private static JObject Conflict(string message, params string[] ids) => new JObject { ["error"] = new JObject { ["message"] = message, ["data"] = new JArray(ids) } };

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
