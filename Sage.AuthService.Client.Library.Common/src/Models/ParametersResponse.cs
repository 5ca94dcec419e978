/*
 * Wraps parameter values whose hyphenated JSON names, batch-size and customers-batch-size, map
 * onto two integer properties.
 */
using Newtonsoft.Json;

namespace Sage.AuthService.Client.Library.Common.Models
{
    public class ParametersResponse
    {
        public ParameterValues parameters { get; set; }
    }

    public class ParameterValues
    {
        [JsonProperty("batch-size")]
        public int batchSize { get; set; }
        [JsonProperty("customers-batch-size")]
        public int customersBatchSize { get; set; }
    }

}
