/*
 * Loads Employees HR options from Payroll.json on the current user's desktop.
 * DeserialiseFromDesktop reads the file text, parses it into private classes that mirror the JSON
 * layout, and checks that the Employees.HR section exists. It then copies each value present in
 * the file over a freshly constructed EmployeesHrOptions. Values absent from the file, meaning
 * null strings or unset nullable numbers and flags, keep whatever default EmployeesHrOptions gives
 * them. A missing file or a missing section raises an exception rather than returning defaults.
 */
using System;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using QuaviTia.Payroll.Employees.HR.Presentation;

namespace QuaviTia.Payroll.UI.Employees.HR.Options
{
    internal class DesktopOptions
    {
        /// <summary>
        /// Throws FileNotFoundException when the file is absent, JsonException from the serializer
        /// on malformed JSON, and InvalidOperationException when the root or the Employees.HR
        /// section is null.
        /// </summary>
        internal static EmployeesHrOptions DeserialiseFromDesktop()
        {
            string desktopJson = ReadConfigurationFile();
            // Trailing commas are accepted, so a hand-edited file such as {"PreProdSolviVan":
            // true,} still parses. All other serializer defaults apply.
            var jsonOptions = new JsonSerializerOptions { AllowTrailingCommas = true };
            var rootObject = JsonSerializer.Deserialize<Rootobject>(desktopJson, jsonOptions);

            // A file whose whole content is the JSON literal null, or one without an
            // "Employees.HR" key, ends up here.
            if (rootObject == null || rootObject.EmployeesHr == null)
            {
                throw new InvalidOperationException("Invalid or missing EmployeesHr in Payroll.json.");
            }

            return BuildFromRootObject(rootObject);
        }

        private static string ReadConfigurationFile()
        {
            string desktopFolder = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            string desktopFile = Path.Combine(desktopFolder, "Payroll.json");

            // The path is rebuilt from the Desktop special folder on every call, so the file is
            // re-read each time options are loaded.
            if (!File.Exists(desktopFile))
            {
                throw new FileNotFoundException("Payroll.json not found on the desktop.");
            }

            // Replaces non-breaking spaces with standard spaces to work around formatting issues
            return File.ReadAllText(desktopFile, Encoding.UTF8).Replace('\u00A0', ' ') ?? String.Empty;
        }

        /// <summary>
        /// Copies only the values the file supplied. A string is taken when it is non-null, so even
        /// an empty string overrides the default. A number or flag is taken only when its JSON
        /// property was present and not null.
        /// </summary>
        private static EmployeesHrOptions BuildFromRootObject(Rootobject rootObject)
        {
            EmployeesHrOptions options = new EmployeesHrOptions();

            if (rootObject.EmployeesHr.SageConnectedBridgeUrl != null)
            {
                options.SageConnectedBridgeUrl = rootObject.EmployeesHr.SageConnectedBridgeUrl;
            }
            if (rootObject.EmployeesHr.SageOrgUrl != null)
            {
                options.SageOrgUrl = rootObject.EmployeesHr.SageOrgUrl;
            }
            if (rootObject.EmployeesHr.SageErmUrl != null)
            {
                options.SageErmUrl = rootObject.EmployeesHr.SageErmUrl;
            }
            if (rootObject.EmployeesHr.SageDocumentsUrl != null)
            {
                options.SageDocumentsUrl = rootObject.EmployeesHr.SageDocumentsUrl;
            }
            if (rootObject.EmployeesHr.SageAccessControlUrl != null)
            {
                options.SageAccessControlUrl = rootObject.EmployeesHr.SageAccessControlUrl;
            }
            if (rootObject.EmployeesHr.HrHostname != null)
            {
                options.HrHostname = rootObject.EmployeesHr.HrHostname;
            }
            if (rootObject.EmployeesHr.CloudIdClientId != null)
            {
                options.CloudIdClientId = rootObject.EmployeesHr.CloudIdClientId;
            }
            if (rootObject.EmployeesHr.CloudIdAudience != null)
            {
                options.CloudIdAudience = rootObject.EmployeesHr.CloudIdAudience;
            }
            if (rootObject.EmployeesHr.CloudIdScope != null)
            {
                options.CloudIdScope = rootObject.EmployeesHr.CloudIdScope;
            }
            // No range check is applied here. For example, an UploadPageSize of 0 or -1 is copied
            // as is.
            if (rootObject.EmployeesHr.MaxWaitTime.HasValue)
            {
                options.MaxWaitTime = rootObject.EmployeesHr.MaxWaitTime.Value;
            }
            if (rootObject.EmployeesHr.ConfigTimeout.HasValue)
            {
                options.ConfigTimeout = rootObject.EmployeesHr.ConfigTimeout.Value;
            }
            if (rootObject.EmployeesHr.UploadPageSize.HasValue)
            {
                options.UploadPageSize = rootObject.EmployeesHr.UploadPageSize.Value;
            }
            if (rootObject.EmployeesHr.DownloadPageSize.HasValue)
            {
                options.DownloadPageSize = rootObject.EmployeesHr.DownloadPageSize.Value;
            }
            // PreProdSolviVan is read from the top level of the file, not from the "Employees.HR"
            // section.
            if (rootObject.PreProdSolviVan.HasValue)
            {
                options.PreProdSolviVan = rootObject.PreProdSolviVan.Value;
            }
            if (rootObject.EmployeesHr.LogJsonPayloads.HasValue)
            {
                options.LogJsonPayloads = rootObject.EmployeesHr.LogJsonPayloads.Value;
            }
            if (rootObject.EmployeesHr.MaxRetries.HasValue)
            {
                options.MaxRetries = rootObject.EmployeesHr.MaxRetries.Value;
            }

            return options;
        }

        /// <summary>
        /// Private shape of the file's root object, used only to carry parsed values into
        /// EmployeesHrOptions.
        /// </summary>
        private class Rootobject
        {
            /// <summary>
            /// The dotted key "Employees.HR" cannot be a C# identifier, so the attribute maps it to
            /// this property.
            /// </summary>
            [JsonPropertyName("Employees.HR")]
            public EmployeesHr EmployeesHr
            {
                get;
                set;
            }
            [JsonPropertyName("PreProdSolviVan")]
            public bool? PreProdSolviVan
            {
                get; set;
            }
        }

        /// <summary>
        /// Every value-type property here is nullable, so an omitted key can be told apart from an
        /// explicit zero or false.
        /// </summary>
        private class EmployeesHr
        {
            /// <summary>
            /// Default serializer options match names case-sensitively, so keys must be spelled
            /// exactly as in these attributes. For example, "sageOrgUrl" would be ignored and the
            /// default kept.
            /// </summary>
            [JsonPropertyName("SageConnectedBridgeUrl")]
            public string SageConnectedBridgeUrl
            {
                get;
                set;
            }
            [JsonPropertyName("SageOrgUrl")]
            public string SageOrgUrl
            {
                get;
                set;
            }
            [JsonPropertyName("SageErmUrl")]
            public string SageErmUrl
            {
                get;
                set;
            }
            [JsonPropertyName("SageDocumentsUrl")]
            public string SageDocumentsUrl
            {
                get;
                set;
            }
            [JsonPropertyName("SageAccessControlUrl")]
            public string SageAccessControlUrl
            {
                get;
                set;
            }
            [JsonPropertyName("HrHostname")]
            public string HrHostname
            {
                get;
                set;
            }
            [JsonPropertyName("CloudIdClientId")]
            public string CloudIdClientId
            {
                get;
                set;
            }
            [JsonPropertyName("CloudIdAudience")]
            public string CloudIdAudience
            {
                get;
                set;
            }
            [JsonPropertyName("CloudIdScope")]
            public string CloudIdScope
            {
                get;
                set;
            }
            [JsonPropertyName("MaxWaitTime")]
            public int? MaxWaitTime
            {
                get; set;
            }
            [JsonPropertyName("ConfigTimeout")]
            public int? ConfigTimeout
            {
                get; set;
            }
            [JsonPropertyName("UploadPageSize")]
            public int? UploadPageSize
            {
                get; set;
            }
            [JsonPropertyName("DownloadPageSize")]
            public int? DownloadPageSize
            {
                get; set;
            }
            [JsonPropertyName("LogJsonPayloads")]
            public bool? LogJsonPayloads
            {
                get; set;
            }
            [JsonPropertyName("MaxRetries")]
            public int? MaxRetries
            {
                get; set;
            }
        }
    }
}
