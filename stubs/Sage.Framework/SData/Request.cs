// Stand-in for the SData framework (package not served here): sends an operation to an SData URL
// over HTTP with the bearer authorisation and reads the service's answer.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sage.Framework.SData
{
    public abstract class Request
    {
        /// <summary>
        /// The status a service answers with when it is sent requests faster than it allows.
        /// </summary>
        public const HttpStatusCode TooManyRequestsStatus = (HttpStatusCode)429;

        protected Request(Uri uri)
        {
            Uri = uri;
        }

        public Uri Uri { get; }

        /// <summary>
        /// The Authorization header value, e.g. "Bearer &lt;token&gt;".
        /// </summary>
        public string AuthorizationHeader { get; set; }
    }

    public class RequestT<TOperation> : Request where TOperation : SDataOperation
    {
        public RequestT(Uri uri, TOperation operation)
            : base(uri)
        {
            Operation = operation;
        }

        public TOperation Operation { get; }

        /// <summary>
        /// Sends the request; the task completes when the answer has been read into the
        /// operation. An HTTP error status faults the task with the WebException, or with a
        /// DiagnosesException when the service explained the error in SData diagnoses.
        /// </summary>
        public Task<RequestT<TOperation>> SendAsync(CancellationToken cancel)
        {
            return Task.Factory.StartNew(() =>
            {
                cancel.ThrowIfCancellationRequested();
                Send();
                return this;
            }, cancel, TaskCreationOptions.None, TaskScheduler.Default);
        }

        private void Send()
        {
            var request = (HttpWebRequest)WebRequest.Create(Uri);
            request.Method = Operation.Verb.ToString();
            request.Accept = "application/json";
            if (!string.IsNullOrEmpty(AuthorizationHeader))
                request.Headers[HttpRequestHeader.Authorization] = AuthorizationHeader;

            var body = Operation.RequestBody();
            if (body != null)
            {
                var bytes = Encoding.UTF8.GetBytes(body.ToString(Formatting.None));
                request.ContentType = "application/json";
                request.ContentLength = bytes.Length;
                using (var stream = request.GetRequestStream())
                    stream.Write(bytes, 0, bytes.Length);
            }

            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    Operation.StatusCode = response.StatusCode;
                    Operation.ReadResponse(ReadJson(response));
                }
            }
            catch (WebException e) when (e.Response is HttpWebResponse)
            {
                var response = (HttpWebResponse)e.Response;
                Operation.StatusCode = response.StatusCode;
                var diagnoses = ReadJson(response)?["$diagnoses"] as JArray;
                if (diagnoses != null && diagnoses.Count > 0)
                {
                    var message = string.Join(Environment.NewLine, diagnoses.Select(d => (string)d["message"]).Where(m => !string.IsNullOrEmpty(m)));
                    throw new DiagnosesException(message, response.StatusCode, e);
                }
                throw;
            }
        }

        private static JObject ReadJson(HttpWebResponse response)
        {
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                var text = reader.ReadToEnd();
                if (string.IsNullOrWhiteSpace(text))
                    return null;
                try
                {
                    return JObject.Parse(text);
                }
                catch (JsonReaderException)
                {
                    return null;
                }
            }
        }
    }
}
