using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace PensionProviders.AppServices.Providers.Json
{
	/// <summary>
	/// The request type specifies the format of the request to the provider,
	/// also used as a setting for the content of Preview results.
	/// </summary>
	[Flags]
	public enum RequestType
	{
		/// <summary>
		/// Flags values, so Web, Csv and Preview can be combined; for example Csv | Preview is 0x6.
		/// </summary>
		[Description("web")]
		Web = 0x1,
		[Description("csv")]
		Csv = 0x2,
		/// <summary>
		/// Preview marks the request as feeding a Preview result rather than a plain export.
		/// </summary>
		[Description("preview")]
		Preview = 0x4
	}

	/// <summary>
	/// The compression type to reduce the size of the request returning to the provider.
	/// </summary>
	public enum CompressionType
	{
		/// <summary>
		/// None has no Description, so only Zip gives a usable string through Description().
		/// </summary>
		None = 0,
        /// <summary>
        /// ExportCommand always sends "zip" through this description.
        /// </summary>
        [Description("zip")]
		Zip = 1
	}
    /// <summary>
    /// The ImportExportRequest represents a request to export existing data or test an import file
    /// </summary>
	public class ImportExportRequest
	{
		/// <summary>
		/// Specifies the provider to export/test
		/// </summary>
		[JsonProperty("provider")]
		public string provider { get; set; }

		/// <summary>
		/// Specifies the format of the request, both CSV and Web are supported,
		/// Preview can also be used to indicate a Preview result will be used for this request.
		/// </summary>
		[JsonProperty("type")]
		public RequestType type { get; set; }

		/// <summary>
		/// Specifies a date to include in the request.
		/// </summary>
		[JsonProperty("date")]
		[JsonConverter(typeof(ShortDateFormatConverter))]
		public DateTime date { get; set; }

		/// <summary>
		/// Specifies the folder where import/export requests will be stored, and where the file will be written to.
		/// </summary>
		[JsonProperty("folderName")]
		public string folderName { get; set; }

		/// <summary>
		/// Specifies the compression (zip) for result files.
		/// </summary>
		[JsonProperty("compression")]
		public string Compression { get; set; }
	}
}
