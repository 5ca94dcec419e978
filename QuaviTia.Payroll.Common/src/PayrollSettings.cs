using System;
using System.IO;
using System.Text.Json;

namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Settings of the payroll add-ons, read from PayrollSettings.json beside this assembly. A
    /// missing file, or a value it leaves out, gives the defaults below.
    /// </summary>
    public class PayrollSettings
    {
        public const string FileName = "PayrollSettings.json";

        public WageVerificationSettings WageVerification { get; set; } = new WageVerificationSettings();

        public DataConsentSettings DataConsent { get; set; } = new DataConsentSettings();

        /// <summary>
        /// Keeps the report files made for an upload instead of deleting them afterwards.
        /// </summary>
        public bool KeepExportedReports { get; set; }

        /// <summary>
        /// Error reporting of the add-ons; none given leaves each add-on's default.
        /// </summary>
        public SentrySettingsSection SentrySettings { get; set; }

        public static PayrollSettings FromFile()
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(PayrollSettings).Assembly.Location) ?? string.Empty, FileName);
            if (!File.Exists(path))
            {
                return new PayrollSettings();
            }

            return JsonSerializer.Deserialize<PayrollSettings>(File.ReadAllText(path),
                       new JsonSerializerOptions { PropertyNameCaseInsensitive = true, ReadCommentHandling = JsonCommentHandling.Skip })
                   ?? new PayrollSettings();
        }

        public class WageVerificationSettings
        {
            /// <summary>
            /// Skips the wage verification prompts and uploads.
            /// </summary>
            public bool Bypass { get; set; }

            /// <summary>
            /// Address of the wage verification web API.
            /// </summary>
            public string BaseApiPath { get; set; }

            /// <summary>
            /// How many uploads run at once.
            /// </summary>
            public int Concurrency { get; set; } = 4;

            /// <summary>
            /// The day an upload takes as today, in place of the clock's.
            /// </summary>
            public DateTime? DateOverride { get; set; }

            /// <summary>
            /// Address of the authentication service that registers the company's organisation and
            /// issues the tokens the web API takes.
            /// </summary>
            public string AuthServiceApiPath { get; set; }

            /// <summary>
            /// Address of the token service that starts the sign-up with the authentication
            /// service.
            /// </summary>
            public string TokenServiceApiPath { get; set; }
        }

        public class SentrySettingsSection
        {
            /// <summary>
            /// Sends errors to the error reporting service from a release build.
            /// </summary>
            public bool EnableInRelease { get; set; }
        }

        public class DataConsentSettings
        {
            /// <summary>
            /// Skips the data consent prompt.
            /// </summary>
            public bool Bypass { get; set; }
        }
    }
}
