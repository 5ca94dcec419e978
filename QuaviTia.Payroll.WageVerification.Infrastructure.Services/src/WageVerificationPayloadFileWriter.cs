using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// Keeps a copy of each payroll payload sent to the service, as JSON named by the payload id,
    /// in the Payloads folder of the wage verification data beside the company folder. A failed
    /// write is logged and does not stop the upload.
    /// </summary>
    public class WageVerificationPayloadFileWriter : IWageVerificationPayloadWriter
    {
        private readonly ISessionSettings _settings;
        private readonly ILogger _logger;

        public WageVerificationPayloadFileWriter(ISessionSettings settings, ILogger<WageVerificationPayloadFileWriter> logger = null)
        {
            _settings = settings;
            _logger = (ILogger)logger ?? NullLogger.Instance;
        }

        public async Task WritePayloadAsync(CreateWageVerificationPayrollRequest payload)
        {
            try
            {
                var folder = Path.Combine(Directory.GetParent(Path.GetDirectoryName(_settings.DatabasePath)).FullName, "WageVerification", "Payloads");
                Directory.CreateDirectory(folder);

                using (var writer = new StreamWriter(Path.Combine(folder, payload.Id + ".json"), false))
                {
                    await writer.WriteAsync(JsonConvert.SerializeObject(payload, Formatting.Indented));
                }
            }
            catch (Exception e)
            {
                _logger.LogWarning(e, "Could not write WV payload. PayloadId={PayloadId}", payload?.Id);
            }
        }
    }
}
