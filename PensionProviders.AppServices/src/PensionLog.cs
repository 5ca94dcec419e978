/*
 * Models a pension log as three sections, Exports, Provider and Records, each wrapping a list. The
 * constructor gives every section an empty list, so a new PensionLog can be filled with Add calls
 * without null checks. File and RecordData IDs may arrive in JSON as strings or numbers, and
 * StringToIntConverter turns them into ints.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PensionProviders.AppServices
{
    public class PensionLog
    {
        public PensionLog()
        {
            Exports = new Exports
            {
                File = new List<File>()
            };

            Provider = new Provider
            {
                Data = new List<ProviderData>()
            };

            Records = new Records
            {
                Data = new List<RecordData>()
            };
        }

        public Exports Exports { get; set; }
        public Provider Provider { get; set; }
        public Records Records { get; set; }
    }

    public class Exports
    {
        public List<File> File { get; set; }
    }

    public class File
    {
        [JsonConverter(typeof(StringToIntConverter))]
        public int GroupID { get; set; }
        [JsonConverter(typeof(StringToIntConverter))]
        public int ID { get; set; }
        public string Desc { get; set; }
        public string Path { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public ExportStatus Status { get; set; }
        /// <summary>
        /// PeriodStart is written as yyyy-MM-dd with no time part, while CreateDate uses the
        /// serializer's default date format.
        /// </summary>
        [JsonConverter(typeof(ShortDateFormatConverter))]
        public System.DateTime PeriodStart { get; set; }
        public System.DateTime CreateDate { get; set; }
    }

    public class Provider
    {
        [JsonProperty(PropertyName = "Data")]
        public List<ProviderData> Data { get; set; }
    }

    public class ProviderData
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class Records
    {
        [JsonProperty(PropertyName = "Data")]
        public List<RecordData> Data { get; set; }
    }


    /// <summary>
    /// A dictionary of record fields copied from the constructor argument, plus a separate typed
    /// ExportID.
    /// </summary>
    public class RecordData : Dictionary<string, object>
    {
        public RecordData(Dictionary<string, object> values)
            : base(values)
        { }

        [JsonConverter(typeof(StringToIntConverter))]
        public int ExportID { get; set; }
    }
}
