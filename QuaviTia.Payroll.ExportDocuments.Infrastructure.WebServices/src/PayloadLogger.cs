/*
 * Writes an object as JSON to a timestamped file in a folder on the current user's desktop, unless
 * the options explicitly disable LogJsonPayloads. Failures while creating the folder, serializing
 * or writing are swallowed, so logging does not interrupt the caller.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices
{
    public class PayloadLogger
    {
        private readonly IOptions<IExportDocumentsOptions> _options;
        private static readonly string ProductName = "ExportDocumentsDebugData";
        private static string ProductFolder => $"{Environment.GetFolderPath(Environment.SpecialFolder.Desktop)}{Path.DirectorySeparatorChar}{ProductName}{Path.DirectorySeparatorChar}";

        public PayloadLogger(IOptions<IExportDocumentsOptions> options)
        {
            _options = options;
        }

        public async Task LogPayloadAsync(object data)
        {
            // Only an explicit false skips logging. Missing options or a null value do not equal
            // false, so logging goes ahead.
            if (_options?.Value?.LogJsonPayloads == false)
            {
                return;
            }

            // hh is a 12-hour clock, so tt keeps AM and PM names apart. Two calls in the same
            // millisecond share a name, and the later write overwrites the file.
            var filePath = Path.Combine(ProductFolder, $"{DateTime.Now:yyyy-MM-dd_hh-mm-ss-fff-tt}.json");
            try
            {
                if (!Directory.Exists(ProductFolder))
                {
                    Directory.CreateDirectory(ProductFolder);
                }

                var jobj = JsonConvert.SerializeObject(data);
                using var writer = new StreamWriter(filePath);
                await writer.WriteAsync(jobj);
            }
            catch (Exception)
            {
                // swallow - as this is a debug mode only feature
            }
        }
    }
}
