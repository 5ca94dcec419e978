// Stand-in for the SData 2.0 client library (Sage.Integration.Client, installed with the SData
// service, not served by any registry here): builds SData addresses on this machine and sends
// requests to the local SData service, reading feeds back.
using System;
using System.Collections.Generic;
using System.Net;
using System.Xml.Linq;
using Sage.Common.Syndication;

namespace Sage.Integration.Client
{
    public enum RequestVerb
    {
        Get,
        Post,
        Put,
        Delete
    }

    /// <summary>
    /// An SData address on this machine: http://localhost:{Port}/sdata/{path}[/$service/{method}][?where=...].
    /// </summary>
    public class SDataUri
    {
        private readonly List<string> _path = new List<string>();

        public SDataUri()
        {
            Port = 80;
        }

        public int Port { get; set; }
        public string ServiceMethod { get; set; }
        public string Where { get; set; }

        public void BuildLocalPath(params string[] segments)
        {
            _path.Clear();
            _path.Add("sdata");
            _path.AddRange(segments);
        }

        public string Uri
        {
            get
            {
                string uri = string.Format("http://localhost:{0}/{1}", Port, string.Join("/", _path.ToArray()));
                if (!string.IsNullOrEmpty(ServiceMethod))
                {
                    uri += "/$service/" + ServiceMethod;
                }
                if (!string.IsNullOrEmpty(Where))
                {
                    uri += "?where=" + Where;
                }
                return uri;
            }
        }
    }

    public class SDataRequest
    {
        private readonly string _uri;
        private readonly RequestVerb _verb;

        public SDataRequest(string uri) : this(uri, RequestVerb.Get)
        {
        }

        public SDataRequest(string uri, RequestVerb verb)
        {
            _uri = uri;
            _verb = verb;
        }

        private HttpWebRequest Create()
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(_uri);
            request.Method = _verb.ToString().ToUpperInvariant();
            request.UseDefaultCredentials = true;
            if (_verb == RequestVerb.Put || _verb == RequestVerb.Post)
            {
                request.ContentLength = 0;
            }
            return request;
        }

        /// <summary>
        /// Sends the request; the service's status, or the status of its error response.
        /// </summary>
        public HttpStatusCode Send()
        {
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)Create().GetResponse())
                {
                    return response.StatusCode;
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                {
                    throw;
                }
                return response.StatusCode;
            }
        }

        /// <summary>
        /// Reads the Atom feed at the address into the feed.
        /// </summary>
        public HttpStatusCode RequestFeed<T>(Feed<T> feed) where T : FeedEntry, new()
        {
            using (HttpWebResponse response = (HttpWebResponse)Create().GetResponse())
            using (System.IO.Stream stream = response.GetResponseStream())
            {
                feed.Read(XDocument.Load(stream));
                return response.StatusCode;
            }
        }
    }
}
