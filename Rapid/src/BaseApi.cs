using System.Collections.Generic;
using RestSharp;

namespace Rapid
{
    /// <summary>
    /// A service's web client: its address (the prefix), the headers every request carries and its
    /// name. Each request it makes is sent through its REST client, or answered by the mocks when
    /// they are set.
    /// </summary>
    public abstract class BaseApi
    {
        protected BaseApi(string prefix, Dictionary<string, string> headers, string name)
        {
            Prefix = prefix;
            Headers = headers ?? new Dictionary<string, string>();
            Name = name;
        }

        public string Prefix { get; }

        public Dictionary<string, string> Headers { get; }

        public string Name { get; }

        public virtual string Version => "1.0";

        public IMocks Mocks { get; set; }

        /// <summary>
        /// One request of each kind the service offers.
        /// </summary>
        public abstract IEnumerable<Request> AllRequests();

        internal IRestClient CreateClient()
        {
            var client = new RestClient(Prefix);
            client.UseSerializer(() => new JsonSerializer());
            return client;
        }
    }
}
