using Newtonsoft.Json;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// The response received when a HTTP GET is made on a status check resource returns with an Accepted status (202).
    /// </summary>
    public class StatusAcceptedResponse
    {
        ///<summary>
        ///The unique identifier for the URL.
        ///</summary>
        [JsonProperty("requestId")]
        public string requestId { get; set; }
        ///<summary>
        ///The URL to re-query to get the status of the request
        ///</summary>
        [JsonProperty("statusUrl")]
        public string statusUrl { get; set; }
        ///<summary>
        ///Additional information to help the client manage tracking of the request
        ///</summary>
        [JsonProperty("trackingContent")]
        public TrackingContent trackingContent { get; set; }
    }
}
