namespace Common.Services.Communication
{
    using System;
    using System.IO;
    using System.Net;

    /// <summary>
    /// A WebClient with a timeout, which can also keep the body of the reply to a write stream.
    /// </summary>
    public class SageWebClient : WebClient
    {
        private readonly int _timeout;
        private readonly bool _keepResponse;

        /// <param name="timeout">Milliseconds, for the request and for reading and writing.</param>
        /// <param name="keepResponse">
        /// Reads the body of each reply into ResponseString, as OpenWrite gives no other way to see
        /// it. Leave it off for the calls that return the body themselves.
        /// </param>
        public SageWebClient(int timeout, bool keepResponse)
        {
            _timeout = timeout;
            _keepResponse = keepResponse;
        }

        public string ResponseString { get; private set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            if (request != null)
            {
                request.Timeout = _timeout;
                if (request is HttpWebRequest httpRequest)
                {
                    httpRequest.ReadWriteTimeout = _timeout;
                }
            }

            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            var response = base.GetWebResponse(request);
            if (_keepResponse && response != null)
            {
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding))
                {
                    ResponseString = reader.ReadToEnd();
                }
            }

            return response;
        }
    }
}
