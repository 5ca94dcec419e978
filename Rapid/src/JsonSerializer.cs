using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serialization;

namespace Rapid
{
    /// <summary>
    /// Writes request bodies and reads answers with Json.NET, so the models' JSON names (such as
    /// "$uuid") are honoured; members left null are not sent.
    /// </summary>
    internal class JsonSerializer : IRestSerializer
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };

        public string ContentType { get; set; } = "application/json";

        public string[] SupportedContentTypes { get; } = { "application/json", "text/json", "text/x-json", "text/javascript", "*+json" };

        public DataFormat DataFormat { get; } = DataFormat.Json;

        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj, Settings);
        }

        public string Serialize(Parameter parameter)
        {
            return Serialize(parameter.Value);
        }

        public T Deserialize<T>(IRestResponse response)
        {
            return JsonConvert.DeserializeObject<T>(response.Content, Settings);
        }
    }
}
