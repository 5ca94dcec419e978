using Newtonsoft.Json;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Provides additional information on the status of the progress of a given operation
    /// </summary>
    public class TrackingContent
    {
        /// <summary>
        /// The polling interval in milliseconds
        /// </summary>
        [JsonProperty("pollingMillis")]
        public int pollingMillis { get; set; }
        /// <summary>
        /// The name of the phase that is being worked on
        /// </summary>
        [JsonProperty("phase")]
        public string phase { get; set; }
        /// <summary>
        /// Operation progress
        /// </summary>
        [JsonProperty("progress")]
        public string progress { get; set; }
        /// <summary>
        /// Total time the operation has been working in seconds
        /// </summary>
        [JsonProperty("elapsedSeconds")]
        public string elapsedSeconds { get; set; }
        /// <summary>
        /// Remaining estimated time for the operation to complete in seconds
        /// </summary>
        [JsonProperty("remainingSeconds")]
        public int remainingSeconds { get; set; }

        /// <summary>
        /// A public parameterless constructor lets Json.NET create the object before setting
        /// properties.
        /// </summary>
        public TrackingContent() { }
    }
}
