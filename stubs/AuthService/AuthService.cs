// Stand-in for the authentication service (and its token service) that the payroll's wage
// verification registers the company with, which cannot be had here. It serves, on this machine,
// the calls the authentication client library (Sage.AuthService.Client.Library.Common) makes: a
// sign-up token for a product licence, the captcha page that turns it into a pending organisation,
// the organisation created from that (with the signing key it hands out once), the organisation's
// companies, and access tokens. An access token is only given for a request signed with the
// organisation's signing key (the client's HMAC-SHA1 signature over method, route, parameters and
// nonce); adding a company needs one of those tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AuthService
{
    public class AuthService : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _basePath;
        private readonly object _lock = new object();
        private readonly Dictionary<string, JObject> _signUps = new Dictionary<string, JObject>();
        private readonly HashSet<string> _pendingOrganisations = new HashSet<string>();
        private readonly Dictionary<string, string> _polls = new Dictionary<string, string>();
        private readonly Dictionary<string, Organisation> _organisations = new Dictionary<string, Organisation>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> _accessTokens = new Dictionary<string, string>();
        private Thread _thread;

        private class Organisation
        {
            public JObject Resource;
            public string SigningKey;
            public readonly List<JObject> Companies = new List<JObject>();
        }

        /// <param name="baseUri">Where both services are served, e.g. http://127.0.0.1:18096/.</param>
        public AuthService(string baseUri)
        {
            var uri = new Uri(baseUri.EndsWith("/") ? baseUri : baseUri + "/");
            _basePath = uri.AbsolutePath;
            _listener.Prefixes.Add(uri.ToString());
        }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "Authentication service stand-in" };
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

        public IList<JObject> GetCompanies(string organisationId)
        {
            lock (_lock)
            {
                return _organisations.TryGetValue(organisationId, out var organisation)
                    ? organisation.Companies.Select(c => (JObject)c.DeepClone()).ToList()
                    : new List<JObject>();
            }
        }

        /// <summary>
        /// The pending organisation that solving the captcha for a sign-up token gives, as the
        /// captcha page hands it to the browser.
        /// </summary>
        public string SolveCaptcha(string signUpToken)
        {
            lock (_lock)
            {
                if (!_signUps.ContainsKey(signUpToken))
                {
                    return null;
                }

                var pending = Guid.NewGuid().ToString("N");
                _pendingOrganisations.Add(pending);
                return pending;
            }
        }

        private JObject Read(string organisationId, Func<Organisation, JObject> item)
        {
            lock (_lock)
            {
                return _organisations.TryGetValue(organisationId, out var organisation) ? (JObject)item(organisation).DeepClone() : null;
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
            var path = Uri.UnescapeDataString(request.Url.AbsolutePath.Substring(_basePath.Length).Trim('/'));
            var segments = path.Split('/');
            var method = request.HttpMethod;

            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }

            var json = string.IsNullOrWhiteSpace(body) ? null : JObject.Parse(body);

            if (path == "captcha" && method == "GET")
            {
                var pending = SolveCaptcha(request.QueryString["payload"] ?? string.Empty);
                Respond(response, pending == null ? 404 : 200, pending == null ? Error("No such sign-up.") : new JObject { ["t2"] = pending });
                return;
            }

            lock (_lock)
            {
                if (path == "requestToken" && method == "POST")
                {
                    var licence = json?["licenceData"] as JObject;
                    if (string.IsNullOrEmpty((string)licence?["accountNumber"]))
                    {
                        Respond(response, 400, Error("A sign-up needs the product's account number."));
                        return;
                    }

                    var token = Guid.NewGuid().ToString("N");
                    _signUps[token] = licence;
                    Respond(response, 200, new JObject { ["token"] = token });
                    return;
                }

                if (path == "organisations" && method == "POST")
                {
                    var pending = request.Headers["Authorization"];
                    if (pending == null || !_pendingOrganisations.Remove(pending))
                    {
                        Respond(response, 401, Error("No pending organisation."));
                        return;
                    }

                    var organisation = new Organisation
                    {
                        Resource = json ?? new JObject(),
                        SigningKey = Convert.ToBase64String(Guid.NewGuid().ToByteArray())
                    };
                    var organisationId = Guid.NewGuid().ToString("D");
                    organisation.Resource["organisationId"] = organisationId;
                    _organisations[organisationId] = organisation;

                    var poll = Guid.NewGuid().ToString("N");
                    _polls[poll] = organisationId;
                    Respond(response, 201, new JObject { ["t2"] = poll });
                    return;
                }

                if (segments.Length == 3 && segments[0] == "organisations" && segments[1] == "poll" && method == "GET")
                {
                    if (!_polls.TryGetValue(segments[2], out var organisationId))
                    {
                        Respond(response, 404, Error("No such organisation."));
                        return;
                    }

                    // The signing key is handed out once, with the organisation that was created.
                    _polls.Remove(segments[2]);
                    var organisation = _organisations[organisationId];
                    var created = (JObject)organisation.Resource.DeepClone();
                    created["primarySigningKey"] = organisation.SigningKey;
                    Respond(response, 200, created);
                    return;
                }

                var organisationHeader = request.Headers["X-Organisation-Id"];
                if (organisationHeader == null || !_organisations.TryGetValue(organisationHeader, out var caller))
                {
                    Respond(response, 401, Error("No such organisation."));
                    return;
                }

                if (path == "accesstoken" && method == "GET")
                {
                    if (!SignedWith(caller.SigningKey, request, body))
                    {
                        Respond(response, 401, Error("The request is not signed with the organisation's key."));
                        return;
                    }

                    var token = Guid.NewGuid().ToString("N");
                    _accessTokens[token] = organisationHeader;
                    Respond(response, 200, new JObject { ["jwt"] = token });
                    return;
                }

                var authorisation = request.Headers["Authorization"] ?? string.Empty;
                var accessToken = authorisation.StartsWith("Bearer ") ? authorisation.Substring("Bearer ".Length) : null;
                if (accessToken == null || !_accessTokens.TryGetValue(accessToken, out var tokenOrganisation)
                    || !string.Equals(tokenOrganisation, organisationHeader, StringComparison.OrdinalIgnoreCase))
                {
                    Respond(response, 401, Error("Not signed in."));
                    return;
                }

                if (path == "companies" && method == "POST")
                {
                    var company = json ?? new JObject();
                    company["companyId"] = Guid.NewGuid().ToString("D");
                    caller.Companies.Add(company);
                    Respond(response, 201, company);
                    return;
                }

                if (path == "companies" && method == "GET")
                {
                    Respond(response, 200, new JArray(caller.Companies.Select(c => c.DeepClone())));
                    return;
                }

                Respond(response, 404, Error("No such operation."));
            }
        }

        /// <summary>
        /// True when the request's x-signature is the HMAC-SHA1, keyed by the signing key, of its
        /// method, its route (host as localhost, lower case), its sorted parameters (query and
        /// Base64 body) and its x-nonce, each percent-encoded, as the client signs it.
        /// </summary>
        private static bool SignedWith(string signingKey, HttpListenerRequest request, string body)
        {
            var nonce = request.Headers["x-nonce"];
            var signature = request.Headers["x-signature"];
            if (nonce == null || signature == null)
            {
                return false;
            }

            var parameters = new List<KeyValuePair<string, string>>();
            if (!string.IsNullOrEmpty(body))
            {
                parameters.Add(new KeyValuePair<string, string>("body", Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(body)))));
            }

            foreach (string key in request.QueryString)
            {
                parameters.Add(new KeyValuePair<string, string>(Uri.EscapeDataString(key), Uri.EscapeDataString(request.QueryString[key])));
            }

            parameters.Sort((first, second) => string.Compare(first.Key, second.Key, StringComparison.Ordinal));
            var route = Regex.Replace(request.Url.GetLeftPart(UriPartial.Path), @"http:\/\/[^:]*:", "http://localhost:");
            var normalised = string.Join("&",
                request.HttpMethod.ToUpperInvariant(),
                Uri.EscapeDataString(route.ToLowerInvariant()),
                Uri.EscapeDataString(string.Join("&", parameters.Select(p => p.Key + "=" + p.Value))),
                Uri.EscapeDataString(nonce));

            using (var hmac = new HMACSHA1(Encoding.ASCII.GetBytes(signingKey + "&null")))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.ASCII.GetBytes(normalised))) == signature;
            }
        }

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
