/*
 * Serializes an object with Json.NET into a timestamped .json file in an ExportDocumentsDebugData
 * folder on the user's desktop. This happens only when the LogJsonPayloads option is true; null
 * options or a null Value count as off.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices
{
	public class PayloadLogger
	{
		private readonly IOptions<IEmployeesHrOptions> _options;

		private static readonly string ProductName = "ExportDocumentsDebugData";

		private static string ProductFolder =>
			$"{Environment.GetFolderPath(Environment.SpecialFolder.Desktop)}{Path.DirectorySeparatorChar}{ProductName}{Path.DirectorySeparatorChar}";


		public PayloadLogger(IOptions<IEmployeesHrOptions> options)
		{
			_options = options;
		}

		public async Task LogPayloadAsync(object data)
		{
			if (_options?.Value?.LogJsonPayloads != true)
			{
				return;
			}

			// The name uses local time to the millisecond with a 12-hour clock and AM/PM marker.
			// Two calls in the same millisecond get the same name, and StreamWriter overwrites the
			// earlier file.
			var fileName = Path.Combine(ProductFolder, $@"{DateTime.Now:yyyy-MM-dd_hh-mm-ss-fff-tt}.json");

			// Any exception from creating the folder, serializing or writing is swallowed, and the
			// method just returns.
			try
			{
				if (!Directory.Exists(ProductFolder))
				{
					Directory.CreateDirectory(ProductFolder);
				}

				var json = JsonConvert.SerializeObject(data);
				using (var writer = new StreamWriter(fileName))
				{
					await writer.WriteAsync(json);
				}
			}
			catch (Exception)
			{
				// ignored
			}
        }
	}
}
