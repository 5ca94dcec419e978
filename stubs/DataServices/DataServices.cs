// Stand-in for the pension data exchange's "Data Services" web API and its files-and-folders drive,
// which cannot be had here. It serves, on this machine, the calls the pension providers service
// (PensionProviders.AppServices, over Common.Services' DriveManager and RequestHandler) makes, and keeps what it is sent:
//   GET    {base}providerinfo                         the providers its host added (AddProvider),
//          as { data: [ { name, friendlyName, description } ] }; read without signing in;
//   PUT    {base}{dataset}/$drive/{folder}/{file}   asks where to upload a file: an upload and an
//          end-upload address; PUT to the upload address keeps the content, POST to the end-upload
//          address completes the file;
//   GET    {base}{dataset}/$drive/{folder}/{file}   the address the file is read from (a zip of it);
//   GET    .../$status, DELETE of a file or a folder;
//   POST   {base}{dataset}/$request/export|import    keeps the request (provider, type, date,
//          folder) and answers Accepted with its status address (the import is asked for with PUT);
//          an export's status stays Accepted, as the providers' side of the exchange does not run
//          here; an import is answered at once: its status is OK, with the employee listings its
//          host left for the provider (AddEmployeeListing) since the request's date as a file in
//          the request's drive folder, or with no file when there are none;
//   DELETE {base}{dataset}/$request/{id}              removes a request.
// Every call but the upload and download addresses it hands out needs a bearer authorisation
// header; the sign-in stand-in's tokens cannot be checked here, so any bearer token is accepted.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DataServices
{
    public class DataServices : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _baseUri;
        private readonly string _basePath;
        private readonly object _lock = new object();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _uploads = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, byte[]> _uploaded = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly List<JObject> _requests = new List<JObject>();
        private readonly List<JObject> _providers = new List<JObject>();
        private readonly List<JObject> _listings = new List<JObject>();
        private Thread _thread;

        /// <param name="baseUri">Where the API is served, e.g. http://127.0.0.1:18091/api/dataservices/.</param>
        public DataServices(string baseUri)
        {
            var uri = new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/");
            _baseUri = uri.ToString();
            _basePath = uri.AbsolutePath;
            _listener.Prefixes.Add(_baseUri);
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true };
            _thread.Start();
        }

        /// <summary>
        /// Adds a provider to the list the service hands out, under its name (as the company's
        /// pension schemes name their provider) and the name it is shown by.
        /// </summary>
        public void AddProvider(string name, string friendlyName, string description = null)
        {
            lock (_lock)
            {
                _providers.Add(new JObject { ["name"] = name, ["friendlyName"] = friendlyName, ["description"] = description });
            }
        }

        /// <summary>
        /// Leaves a provider's employee listing for the payroll, as the provider's side of the
        /// exchange would: its employee summaries and pension schemes, in the form the payroll
        /// downloads them ({ summaries: [...], pensionSchemes: [...] }).
        /// </summary>
        public void AddEmployeeListing(string provider, JObject listing)
        {
            lock (_lock)
            {
                _listings.Add(new JObject { ["provider"] = provider, ["added"] = DateTime.Now, ["listing"] = listing.DeepClone() });
            }
        }

        /// <summary>
        /// The text of a completed file in a dataset's drive folder; null when there is none.
        /// </summary>
        public string File(string dataset, string folder, string file)
        {
            lock (_lock)
            {
                byte[] content;
                return _files.TryGetValue(Key(dataset, folder, file), out content) ? Encoding.UTF8.GetString(content) : null;
            }
        }

        /// <summary>
        /// The requests received, in order: each with its dataset, kind (export or import) and body.
        /// </summary>
        public IList<JObject> Requests
        {
            get { lock (_lock) { return _requests.Select(r => (JObject)r.DeepClone()).ToList(); } }
        }

        private static string Key(params string[] parts)
        {
            return string.Join("/", parts);
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }

                try
                {
                    Handle(context);
                }
                catch (Exception e)
                {
                    Reply(context, 500, new JObject { ["message"] = e.Message });
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = Uri.UnescapeDataString(request.Url.AbsolutePath);
            var parts = (path.StartsWith(_basePath) ? path.Substring(_basePath.Length) : path).Trim('/').Split('/');

            // The upload and download addresses the drive hands out stand for themselves: they are
            // used without the bearer token, as is the provider list.
            var authorisation = request.Headers["Authorization"];
            var signedAddress = (parts[0] == "$uploads" && parts.Length == 2) || parts[0] == "$files" || parts[0] == "providerinfo";
            if (!signedAddress && (authorisation == null || !authorisation.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || authorisation.Length <= "Bearer ".Length))
            {
                Reply(context, 401, new JObject { ["message"] = "Not signed in." });
                return;
            }

            byte[] body;
            using (var stream = new MemoryStream())
            {
                request.InputStream.CopyTo(stream);
                body = stream.ToArray();
            }

            lock (_lock)
            {
                if (parts.Length == 1 && parts[0] == "providerinfo" && request.HttpMethod == "GET")
                {
                    Reply(context, 200, new JObject { ["data"] = new JArray(_providers.Select(p => p.DeepClone())) });
                }
                else if (parts.Length >= 2 && parts[0] == "$uploads")
                {
                    Upload(context, request.HttpMethod, parts, body);
                }
                else if (parts.Length >= 3 && parts[0] == "$files" && request.HttpMethod == "GET")
                {
                    ReadFile(context, string.Join("/", parts.Skip(1)));
                }
                else if (parts.Length >= 3 && parts[1] == "$drive")
                {
                    Drive(context, request.HttpMethod, parts);
                }
                else if (parts.Length >= 3 && parts[1] == "$request")
                {
                    Request(context, request.HttpMethod, parts, body);
                }
                else if (parts.Length >= 2 && parts[0] == "$requests" && request.HttpMethod == "GET")
                {
                    var kept = _requests.FirstOrDefault(r => (string)r["requestId"] == parts[1]);
                    if (kept == null)
                        Reply(context, 404, new JObject { ["message"] = "No such request." });
                    else if (kept["files"] != null)
                        Reply(context, 200, new JObject { ["status"] = "complete", ["files"] = kept["files"].DeepClone() });
                    else
                        Reply(context, 202, Accepted(kept));
                }
                else
                {
                    Reply(context, 404, new JObject { ["message"] = "Not found." });
                }
            }
        }

        private void Drive(HttpListenerContext context, string method, string[] parts)
        {
            var dataset = parts[0];
            var folder = parts[2];
            if (parts.Length == 3)
            {
                if (method == "DELETE")
                {
                    foreach (var key in _files.Keys.Where(k => k.StartsWith(Key(dataset, folder) + "/", StringComparison.OrdinalIgnoreCase)).ToList())
                        _files.Remove(key);
                    Reply(context, 200, new JObject());
                    return;
                }

                Reply(context, 405, new JObject { ["message"] = "Not allowed." });
                return;
            }

            var file = parts[3];
            var fileKey = Key(dataset, folder, file);
            if (parts.Length == 5 && parts[4] == "$status")
            {
                if (!_files.ContainsKey(fileKey))
                    Reply(context, 404, new JObject { ["message"] = "No such file." });
                else
                    Reply(context, 200, new JObject { ["status"] = "ready" });
                return;
            }

            switch (method)
            {
                case "PUT":
                    var id = Guid.NewGuid().ToString("N");
                    _uploads[id] = fileKey;
                    Reply(context, 200, new JObject
                    {
                        ["uploadUrl"] = _baseUri + "$uploads/" + id,
                        ["endUploadUrl"] = _baseUri + "$uploads/" + id + "/$end"
                    });
                    break;
                case "GET":
                    if (!_files.ContainsKey(fileKey))
                        Reply(context, 404, new JObject { ["message"] = "No such file." });
                    else
                        Reply(context, 200, new JObject { ["downloadUrl"] = _baseUri + "$files/" + fileKey });
                    break;
                case "DELETE":
                    _files.Remove(fileKey);
                    Reply(context, 200, new JObject());
                    break;
                default:
                    Reply(context, 405, new JObject { ["message"] = "Not allowed." });
                    break;
            }
        }

        /// <summary>
        /// The content goes to the upload address; the file is in the drive once the upload ends.
        /// </summary>
        private void Upload(HttpListenerContext context, string method, string[] parts, byte[] body)
        {
            string fileKey;
            if (!_uploads.TryGetValue(parts[1], out fileKey))
            {
                Reply(context, 404, new JObject { ["message"] = "No such upload." });
                return;
            }

            if (parts.Length == 2 && method == "PUT")
            {
                _uploaded[parts[1]] = body;
                Reply(context, 200, new JObject());
            }
            else if (parts.Length == 3 && parts[2] == "$end" && method == "POST")
            {
                byte[] content;
                if (!_uploaded.TryGetValue(parts[1], out content))
                {
                    Reply(context, 400, new JObject { ["message"] = "Nothing was uploaded." });
                    return;
                }

                _files[fileKey] = content;
                _uploads.Remove(parts[1]);
                _uploaded.Remove(parts[1]);
                Reply(context, 200, new JObject());
            }
            else
            {
                Reply(context, 405, new JObject { ["message"] = "Not allowed." });
            }
        }

        /// <summary>
        /// A drive file is read as a zip holding it, as the drive hands files out.
        /// </summary>
        private void ReadFile(HttpListenerContext context, string fileKey)
        {
            byte[] content;
            if (!_files.TryGetValue(fileKey, out content))
            {
                Reply(context, 404, new JObject { ["message"] = "No such file." });
                return;
            }

            using (var stream = new MemoryStream())
            {
                using (var zip = new ZipFile())
                {
                    zip.AddEntry(fileKey.Substring(fileKey.LastIndexOf('/') + 1), content);
                    zip.Save(stream);
                }

                context.Response.StatusCode = 200;
                context.Response.ContentType = "application/zip";
                var bytes = stream.ToArray();
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private void Request(HttpListenerContext context, string method, string[] parts, byte[] body)
        {
            var dataset = parts[0];
            if (parts.Length == 3 && (method == "POST" || method == "PUT") && (parts[2] == "export" || parts[2] == "import"))
            {
                var kept = new JObject
                {
                    ["requestId"] = Guid.NewGuid().ToString(),
                    ["dataset"] = dataset,
                    ["kind"] = parts[2],
                    ["body"] = body.Length == 0 ? new JObject() : JObject.Parse(Encoding.UTF8.GetString(body))
                };
                if (parts[2] == "import")
                    Answer(kept);
                _requests.Add(kept);
                Reply(context, 202, Accepted(kept));
            }
            else if (method == "DELETE")
            {
                _requests.RemoveAll(r => (string)r["requestId"] == parts[parts.Length - 1]);
                Reply(context, 200, new JObject());
            }
            else
            {
                Reply(context, 405, new JObject { ["message"] = "Not allowed." });
            }
        }

        /// <summary>
        /// Answers an import request at once, as the provider's side would: the provider's listings
        /// since the request's date, as one file in the folder the request names, or no file.
        /// </summary>
        private void Answer(JObject kept)
        {
            var body = (JObject)kept["body"];
            var provider = (string)body["provider"];
            var since = body["date"] == null ? DateTime.MinValue : ((DateTime)body["date"]).Date;
            var listings = _listings.Where(l => string.Equals((string)l["provider"], provider, StringComparison.OrdinalIgnoreCase) && (DateTime)l["added"] >= since)
                .Select(l => (JObject)l["listing"]).ToList();
            kept["files"] = new JArray();
            if (listings.Count == 0)
                return;

            var import = new JObject { ["summaries"] = new JArray(listings.SelectMany(l => l["summaries"] ?? new JArray()).Select(t => t.DeepClone())) };
            var schemes = listings.SelectMany(l => l["pensionSchemes"] ?? new JArray()).ToList();
            if (schemes.Count > 0)
                import["pensionSchemes"] = new JArray(schemes.Select(t => t.DeepClone()));
            var fileName = provider + "_import.json";
            _files[Key((string)kept["dataset"], (string)body["folderName"], fileName)] = Encoding.UTF8.GetBytes(import.ToString(Formatting.None));
            ((JArray)kept["files"]).Add(new JObject { ["DriveFileName"] = fileName, ["RealFilename"] = fileName });
        }

        private JObject Accepted(JObject kept)
        {
            return new JObject
            {
                ["requestId"] = kept["requestId"],
                ["statusUrl"] = _baseUri + "$requests/" + kept["requestId"],
                ["trackingContent"] = new JObject { ["pollingMillis"] = 500, ["phase"] = "dispatched", ["progress"] = "0" }
            };
        }

        private static void Reply(HttpListenerContext context, int status, JToken body)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        public void Dispose()
        {
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }
    }
}
