/*
 * Summarises one online document for an employee. It holds the file's name, extension, path and
 * size, and the employee's reference, UUID, names and email. It also holds an
 * OnlineDocumentsStatus with two text summaries. Every member is a plain settable property, and
 * none is derived from another.
 */
using SDK.API.Interfaces;
using ExportDocuments.AppServices.Interfaces.Enums;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
	public class OnlineDocumentsSummaryDTO : IDTO
	{
		#region Constructors
		/// <summary>
		/// Empty, but the property initialisers still run, giving 0, null or the enum's default.
		/// </summary>
		public OnlineDocumentsSummaryDTO()
		{
		}
		#endregion

		#region Fields
		public IClientIdentifier UID { get; set; }
		public IClientIdentifier Parent { get; set; } = null;
		public ICollection<IPropertyValidator> Validators { get; set; }
		
		public int Reference { get; set; } = default(int);
		public string FileExtension { get; set; } = default(string);
		public string FileName { get; set; } = default(string);
		public string FilePath { get; set; } = default(string);
		/// <summary>
		/// An int, so a size above 2147483647 cannot be held.
		/// </summary>
		public int FileSize { get; set; } = default(int);
		/// <summary>
		/// FileNameAndExtension and FullFilePath are set on their own, not built from FileName,
		/// FileExtension and FilePath, so callers must keep them in step.
		/// </summary>
		public string FileNameAndExtension { get; set; } = default(string);
		public string FullFilePath { get; set; } = default(string);
		public int EmployeeReference { get; set; } = default(int);
		public string EmployeeUuid { get; set; } = default(string);
		public string Forename { get; set; } = default(string);
		public string Surname { get; set; } = default(string);
		public string OnlineDocsEmail { get; set; } = default(string);
		public OnlineDocumentsStatus Status { get; set; } = default(OnlineDocumentsStatus);
		public string StatusSummary { get; set; } = default(string);
		public string UploadStatus { get; set; } = default(string);
		#endregion
	}
}
