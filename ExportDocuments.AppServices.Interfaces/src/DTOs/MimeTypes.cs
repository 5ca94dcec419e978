/*
 * Maps each supported file format to a numbered member whose Description attribute holds its MIME
 * type string. It then adds extension-named aliases that reuse those numbers.
 */
using System.ComponentModel;

namespace ExportDocuments.AppServices.Interfaces.DTOs
{
	/// <summary>
	/// An enumeration for Mime types
	/// </summary>
	public enum MimeTypes
	{
		/// <summary>
		/// A CSV format file, not an Excel suite format
		/// </summary>
		[Description("text/csv")]
		TextCsv = 0x1,
		[Description("application/msword")]
		ApplicationMsword = 0x2,
		[Description("application/vnd.openxmlformats-officedocument.wordprocessingml.document")]
		ApplicationVndOpenxmlformatsOfficedocumentWordprocessingmlDocument = 0x3,
		[Description("application/pdf")]
		ApplicationPdf = 0x4,
		[Description("application/vnd.ms-excel")]
		ApplicationVndMsExcel = 0x5,
		[Description("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet")]
		ApplicationVndOpenxmlformatsOfficedocumentSpreadsheetmlSheet = 0x6,
		[Description("application/vnd.ms-powerpoint")]
		ApplicationVndMsPowerpoint = 0x7,
		[Description("application/vnd.openxmlformats-officedocument.presentationml.presentation")]
		ApplicationVndOpenxmlformatsOfficedocumentPresentationmlPresentation = 0x8,
		[Description("application/x-mspublisher")]
		ApplicationXMspublisher = 0x9,
		[Description("text/html")]
		HTML = 0xA,
		[Description("image/jpeg")]
		JPEG = 0xB,
		[Description("image/png")]
		PNG = 0xC,
		[Description("text/plain")]
		TXT = 0xD,
		/// <summary>
		/// XML, at 0xE, is the highest value. Values start at 0x1, so default(MimeTypes), which is
		/// 0, names no member.
		/// </summary>
		[Description("application/xml")]
		XML = 0xE,
		/// <summary>
		/// The file extensions' names for the types above.
		/// </summary>
		Csv = TextCsv,
		/// <summary>
		/// Csv and CSV differ only in case and are both 0x1, so a case-insensitive Enum.Parse gives
		/// the same value for either.
		/// </summary>
		CSV = TextCsv,
		Doc = ApplicationMsword,
		Docx = ApplicationVndOpenxmlformatsOfficedocumentWordprocessingmlDocument,
		DOCX = ApplicationVndOpenxmlformatsOfficedocumentWordprocessingmlDocument,
		Pdf = ApplicationPdf,
		PDF = ApplicationPdf,
		Xls = ApplicationVndMsExcel,
		Xlsx = ApplicationVndOpenxmlformatsOfficedocumentSpreadsheetmlSheet,
		XLSX = ApplicationVndOpenxmlformatsOfficedocumentSpreadsheetmlSheet,
		/// <summary>
		/// Ppt, Pptx, Pub, Doc and Xls have no uppercase alias, so a case-sensitive parse of "PPT"
		/// fails.
		/// </summary>
		Ppt = ApplicationVndMsPowerpoint,
		Pptx = ApplicationVndOpenxmlformatsOfficedocumentPresentationmlPresentation,
		Pub = ApplicationXMspublisher
	}
}
