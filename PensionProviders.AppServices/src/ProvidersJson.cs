/*
 * Defines the JSON models for the list of supported pension providers and a set of custom Json.NET
 * converters. SupportedProviders splits its providers into valid and invalid ones by asking each
 * ProviderInfo. ProviderInfo defers to its Properties, which looks only at the status of the
 * optional csNotification. The converters truncate strings to 30 characters, read ints and
 * decimals from strings or numbers, and write dates as yyyy-MM-dd. They also flatten the
 * AdditionalData entry of a RecordData into its parent object on write.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using Newtonsoft.Json;

using System;
using System.Collections.Generic;

using SDK.API.Interfaces;

using Common.Services.Json.Converter;

namespace PensionProviders.AppServices
{
    public class SupportedProviders : IJson
    {
        public ProviderInfo[] data { get; set; }

        /// <summary>
        /// Null when data is null or empty, otherwise the providers whose Valid is true, which may
        /// be an empty array; Invalid below returns the complement, so together they split data in
        /// two.
        /// </summary>
        [JsonIgnore]
        public ProviderInfo[] Valid
        {
            get
            {
                if (data == null || data.Length == 0)
                    return null;
                return (from p in data where p.Valid select p).ToArray();
            }
        }

        [JsonIgnore]
        public ProviderInfo[] Invalid
        {
            get
            {
                if (data == null || data.Length == 0)
                    return null;
                return (from p in data where !p.Valid select p).ToArray();
            }
        }
    }

    public class ProviderInfo : IJson
    {
        public string name { get; set; }
        public string description { get; set; }
        public string url { get; set; }
        public string iconUrl { get; set; }
        public string friendlyName { get; set; }
        public Properties properties { get; set; }

        /// <summary>
        /// A provider with no properties counts as valid and has an empty Error.
        /// </summary>
        [JsonIgnore]
        public bool Valid
        {
            get
            {
                return properties == null || properties.Valid;
            }
        }

        [JsonIgnore]
        public string Error
        {
            get
            {
                if (properties != null)
                    return properties.Error;
                return string.Empty;
            }
        }
    }

    public class Properties
    {
        [JsonProperty("online")]
        public bool? online { get; set; }
        [JsonProperty("inEap")]
        public bool? inEap { get; set; }
        [JsonProperty("csNotification")]
        public CsNotification csNotification { get; set; }
        [JsonProperty("isWebOnly")]
        public bool isWebOnly { get; set; }

        /// <summary>
        /// Only an ERROR status makes a provider invalid; a WARNING, a null status or a missing
        /// csNotification all leave it valid.
        /// </summary>
        [JsonIgnore]
        public bool Valid
        {
            get
            {
                return !HasError;
            }
        }

        [JsonIgnore]
        public bool HasError
        {
            get
            {
                if (csNotification != null)
                {
                    if (csNotification.status.HasValue)
                    {
                        return csNotification.status.Value == CsNotificationStatus.ERROR;
                    }
                }
                return false;
            }
        }

        [JsonIgnore]
        public bool HasWarning
        {
            get
            {
                if (csNotification != null)
                {
                    if (csNotification.status.HasValue)
                    {
                        return csNotification.status.Value == CsNotificationStatus.WARNING;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Empty unless HasError; when it is set, the notification's message is returned as is and
        /// may itself be null. Warning follows the same rule for WARNING.
        /// </summary>
        [JsonIgnore]
        public string Error
        {
            get
            {
                if (!HasError)
                    return string.Empty;
                return csNotification.message;
            }
        }

        [JsonIgnore]
        public string Warning
        {
            get
            {
                if (!HasWarning)
                    return string.Empty;
                return csNotification.message;
            }
        }
    }

    public class CsNotification
    {
        [JsonProperty("status")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public CsNotificationStatus? status { get; set; }

        [JsonProperty("message")]
        public string message { get; set;}
    }

    /// <summary>
    /// Caps string values read from JSON at 30 characters, e.g. a 45-character string comes back as
    /// its first 30; shorter values and null are returned as deserialized.
    /// </summary>
    public class StringLimitConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            var retVal = serializer.Deserialize(reader, objectType);

            var retStr = retVal == null ? null : retVal.ToString();

            if (!string.IsNullOrEmpty(retStr) && retStr.Length > 30)
                return retStr.Substring(0, 30);

            return retVal;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(string);
        }
    }

    public class StringToIntConverter : JsonConverter
    {
        /// <summary>
        /// Writes the value as a JSON string, so 42 goes out as "42", a form ReadJson accepts back.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }

        /// <summary>
        /// Convert.ToInt32 with the invariant culture gives 0 for a null token and throws
        /// FormatException for a non-numeric string, and a floating value is rounded, so 12.5
        /// becomes 12.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Reads the JSON string or number and converts it to int.
            return Convert.ToInt32(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(int);
        }
    }

    public class StringToDecimalConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }

        /// <summary>
        /// Parses with the invariant culture, so "1.50" reads as 1.50 whatever the machine's
        /// decimal separator is.
        /// </summary>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return Convert.ToDecimal(reader.Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(decimal);
        }
    }

    /// <summary>
    /// Setting the format in the constructor makes dates write as yyyy-MM-dd with the time dropped,
    /// and string dates are read back only in that exact pattern.
    /// </summary>
    public class ShortDateFormatConverter : Newtonsoft.Json.Converters.IsoDateTimeConverter
    {
        public ShortDateFormatConverter()
        {
            base.DateTimeFormat = "yyyy-MM-dd";
        }
    }

    /// <summary>
    /// Converts a RecordData on write only. It serializes the dictionary to a JObject and replaces
    /// the AdditionalData property with the entries of its JObject value, keeping their order and
    /// position, then writes the result.
    /// </summary>
    public class AdditionalDataConverter : JsonConverter
    {
        /// <summary>
        /// Renames applied to AdditionalData keys whose value is not a boolean; other keys keep
        /// their names.
        /// </summary>
        public static Dictionary<string, string> LOG_KEYS_TO_RENAME = new Dictionary<string, string>()
        {
            { "Group", "GroupName" },
            { "PaySrc", "PaymentSource" },
        };

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            var obj = (Dictionary<string, object>)value;
            var jo = Newtonsoft.Json.Linq.JObject.FromObject(value);
            // An object with no properties writes nothing at all; otherwise it must hold an
            // AdditionalData property, since First throws InvalidOperationException when none
            // matches.
            if (jo.Children<Newtonsoft.Json.Linq.JProperty>().Any())
            {
                var prop = jo.Children<Newtonsoft.Json.Linq.JProperty>().First(p => p.Name == "AdditionalData");
                var currProp = prop;
                if (obj != null && obj["AdditionalData"] != null && obj["AdditionalData"].GetType() == typeof(Newtonsoft.Json.Linq.JObject))
                {
                    foreach (var p in (obj["AdditionalData"] as Newtonsoft.Json.Linq.JObject).Properties())
                    {
                        var strVal = p.Value.ToString();
                        Newtonsoft.Json.Linq.JProperty propToRegister;
                        bool boolVal;
                        // Values that parse as booleans, such as "true" or "False", become JSON
                        // booleans under their own name; everything else, numbers included,
                        // becomes a string, so {"Group":"A","Active":"true","Count":5} flattens to
                        // "GroupName":"A","Active":true,"Count":"5".
                        if (bool.TryParse(strVal, out boolVal))
                        {
                            propToRegister = new Newtonsoft.Json.Linq.JProperty(p.Name, boolVal);
                        }
                        else
                        {
                            var propToUse = p.Name;

                            if (p.Name != null && LOG_KEYS_TO_RENAME.ContainsKey(p.Name))
                            {
                                propToUse = LOG_KEYS_TO_RENAME[p.Name];
                            }

                            propToRegister = new Newtonsoft.Json.Linq.JProperty(propToUse, strVal);
                        }
                        // Each new property goes after the previous one to keep the nested order;
                        // the original AdditionalData property is removed afterwards, also when
                        // its value was not a JObject.
                        currProp.AddAfterSelf(propToRegister);
                        currProp = propToRegister;
                    }
                }

                prop.Remove();
                jo.WriteTo(writer);
            }
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Deserializing a RecordData through this converter always throws.
            throw new NotSupportedException();
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(RecordData);
        }
    }
}
