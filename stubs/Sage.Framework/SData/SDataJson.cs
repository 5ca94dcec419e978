// Stand-in for the SData framework (package not served here): how resources and feeds travel as
// SData JSON. A resource is a JSON object of its data members plus the SData entry fields
// ("$uuid", "$etag", "$updated", "$published", and in a batch "$url" and "$httpMethod"); a feed is
// {"$resources": [...], "$updated": ..., "$totalResults": ..., "$startIndex": ..., "$itemsPerPage": ...}.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;

namespace Sage.Framework.SData
{
    internal static class SDataJson
    {
        private static readonly Dictionary<string, string> EntryFields = new Dictionary<string, string>
        {
            { nameof(PersistentObject.UUID), "$uuid" },
            { nameof(PersistentObject.ETag), "$etag" },
            { nameof(PersistentObject.Updated), "$updated" },
            { nameof(PersistentObject.Published), "$published" }
        };

        internal static readonly JsonSerializer Serializer = JsonSerializer.Create(new JsonSerializerSettings
        {
            ContractResolver = new EntryFieldsContractResolver(),
            Converters = { new StringEnumConverter() },
            DateTimeZoneHandling = DateTimeZoneHandling.Utc,
            NullValueHandling = NullValueHandling.Ignore
        });

        internal static JObject Write<T>(SDataObjectT<T> resource) where T : class
        {
            var json = resource.Payload == null ? new JObject() : JObject.FromObject(resource.Payload, Serializer);
            if (resource.Url != null)
                json["$url"] = resource.Url;
            if (resource.HttpMethod.HasValue)
                json["$httpMethod"] = resource.HttpMethod.Value.ToString();
            return json;
        }

        internal static SDataObjectT<T> ReadResource<T>(JObject json) where T : class
        {
            var resource = new SDataObjectT<T>(json.ToObject<T>(Serializer));
            resource.Url = (string)json["$url"];
            var method = (string)json["$httpMethod"];
            if (method != null)
                resource.HttpMethod = (RequestVerb)Enum.Parse(typeof(RequestVerb), method, true);
            return resource;
        }

        internal static JObject Write<T>(SDataObjectCollection<T> feed) where T : class
        {
            var json = new JObject
            {
                ["$resources"] = new JArray((feed.Resources ?? new SDataObjectT<T>[0]).Select(Write))
            };
            if (feed.Updated != default(DateTime))
                json["$updated"] = feed.Updated;
            return json;
        }

        internal static SDataObjectCollection<T> ReadFeed<T>(JObject json) where T : class
        {
            var resources = json["$resources"] as JArray ?? new JArray();
            var feed = new SDataObjectCollection<T>(resources.OfType<JObject>().Select(ReadResource<T>));
            var updated = json["$updated"];
            if (updated != null && updated.Type != JTokenType.Null)
                feed.Updated = updated.ToObject<DateTime>(Serializer);
            return feed;
        }

        /// <summary>
        /// Data contract members by their data member names, and a persistent object's identity
        /// and version under the SData entry field names.
        /// </summary>
        private class EntryFieldsContractResolver : DefaultContractResolver
        {
            protected override IList<JsonProperty> CreateProperties(Type type, MemberSerialization memberSerialization)
            {
                var properties = base.CreateProperties(type, memberSerialization);
                if (!typeof(PersistentObject).IsAssignableFrom(type))
                    return properties;

                var result = properties.Where(p => !(p.DeclaringType == typeof(PersistentObject) && EntryFields.ContainsKey(p.UnderlyingName))).ToList();
                foreach (var field in EntryFields)
                {
                    var property = CreateProperty(typeof(PersistentObject).GetProperty(field.Key), MemberSerialization.OptOut);
                    property.PropertyName = field.Value;
                    property.Readable = true;
                    property.Writable = true;
                    result.Add(property);
                }
                return result;
            }
        }
    }
}
