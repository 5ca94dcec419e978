/*
 * Checks local files before upload and builds one status summary per file. ValidateFiles scans a
 * folder, resolves Windows shortcuts to their targets, and validates only files named in the
 * caller's list; it then validates listed files that lie outside the folder. Each check goes
 * through ValidateDocument and lands in result.Data via AddOrUpdateDocumentSummary, which keys
 * entries by full path, so a later check on the same path overwrites an earlier status.
 * CleanseFileName and the two MIME lookups are separate helpers that map names and extensions for
 * upload.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Services;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.DTOs.OnlineDocuments;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace ExportDocuments.AppServices.Operations
{
    internal static class DocumentHelper
    {
        /// <summary>
        /// Upper bound that CleanseFileName applies after stripping characters; the count includes
        /// any extension, so a long name can lose part or all of it.
        /// </summary>
        internal const int MAX_FILENAME_LENGTH = 45;

        /// <summary>
        /// Checks run in a fixed order and the first failure wins. Existence must come before
        /// Length, because FileInfo.Length throws for a missing file. A null settings or document
        /// skips every check and reports Ready with "Ready to upload". statusSummary is always
        /// assigned.
        /// </summary>
        internal static OnlineDocumentsStatus ValidateDocument(OnlineDocumentsSettingsDTO settings, FileInfo document,
            out string statusSummary)
        {
            statusSummary = "Ready to upload";
            if (settings != null && document != null)
            {
                if (!document.Exists)
                {
                    statusSummary = "File not accessible";
                    return OnlineDocumentsStatus.Failed;
                }

                if (document.Length > settings.MaximumFileSize)
                {
                    statusSummary = "File too big";
                    return OnlineDocumentsStatus.Failed;
                }

                // An empty file is rejected under the same message as an unsupported extension.
                if (document.Length < 1)
                {
                    statusSummary = "Invalid file type";
                    return OnlineDocumentsStatus.Failed;
                }

                // FileInfo.Extension includes the leading dot, so entries are matched against
                // values such as ".pdf", ignoring case. A file with no extension is compared as an
                // empty string.
                if (settings.SupportedExtensions.FirstOrDefault(x =>
                        x.EqualsIgnoreCase(document.Extension)) == null)
                {
                    statusSummary = "Invalid file type";
                    return OnlineDocumentsStatus.Failed;
                }
            }

            return OnlineDocumentsStatus.Ready;
        }

        /// <summary>
        /// result.Data must already be a list, and folderPath must not be null because it is
        /// trimmed even when the folder does not exist. Paths in files are compared to full paths
        /// ignoring case. An error is added to result.Validation only when no summary ends up in
        /// result.Data.
        /// </summary>
        internal static void ValidateFiles(List<string> files, string folderPath,
            Result<IList<OnlineDocumentsSummaryDTO>> result, OnlineDocumentsSettingsDTO settings,
            EmployeeName employee = null)
        {
            if (Directory.Exists(folderPath))
            {
                foreach (var filePath in Directory.GetFiles(folderPath))
                {
                    var file = new FileInfo(filePath);

                    // A shortcut is replaced by its target before the list check, so the list must
                    // name the target path for that target to be validated.
                    if (file.Extension.EqualsIgnoreCase(".lnk") && File.Exists(filePath))
                    {
                        try
                        {
                            var shell = new IWshRuntimeLibrary.WshShell();
                            var link = (IWshRuntimeLibrary.IWshShortcut) shell.CreateShortcut(filePath);
                            file = new FileInfo(link.TargetPath);
                        }
                        catch (System.Exception)
                        {
                            // If the shortcut cannot be read, file still points at the .lnk and a
                            // Failed entry is recorded for it; should the .lnk path itself be
                            // listed, the validation below overwrites that entry.
                            AddOrUpdateDocumentSummary(result.Data, file, employee,
                                OnlineDocumentsStatus.Failed, "Failed to create document shortcut");
                        }
                    }

                    if (files.Any(e => e.EqualsIgnoreCase(file.FullName)))
                    {
                        ValidateFileAndAddResult(result.Data, file, settings, employee);
                    }
                }
            }

            // Any files that are waiting to be uploaded, but are not in the folder
            // will also be checked, as long as they exist on disk.
            var folderPrefix = folderPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            // Example: folderPath "C:\Docs" or "C:\Docs\" both give the prefix "C:\Docs\", so
            // "C:\Docs\a.pdf" is left to the folder scan above and "D:\b.pdf" is checked here.
            var unsyncedFiles = files.Where(f => !f.StartsWith(folderPrefix)).ToList();
            if (unsyncedFiles.Any())
            {
                foreach (var file in unsyncedFiles)
                {
                    // Paths that already have a summary are skipped, so a file reached through a
                    // shortcut in the folder is not validated twice.
                    if (File.Exists(file) && !result.Data.Any(f => file.EqualsIgnoreCase(f.FullFilePath)))
                    {
                        var info = new FileInfo(file);
                        ValidateFileAndAddResult(result.Data, info, settings, employee);
                    }
                }
            }

            if (!result.Data.Any())
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "Unable to find any files to upload.",
                    ResultType = ValidationResultType.Error
                });
            }
        }

        /// <summary>
        /// Keeps only ASCII letters, digits, underscore, dot and hyphen, then truncates. For
        /// example, "My Payslip (2).pdf" becomes "MyPayslip2.pdf". A name with no allowed
        /// characters yields an empty string.
        /// </summary>
        internal static string CleanseFileName(string fileName)
        {
            const string pattern = @"([a-zA-Z0-9_.-])";
            var finalFileName = System.Text.RegularExpressions.Regex.Matches(fileName, pattern)
                .Cast<System.Text.RegularExpressions.Match>()
                .Aggregate("", (s, e) => s + e.Value, s => s);
            if (finalFileName.Length > MAX_FILENAME_LENGTH)
            {
                finalFileName = finalFileName.Substring(0, MAX_FILENAME_LENGTH);
            }

            return finalFileName;
        }

        /// <summary>
        /// The lookup ignores case and expects the leading dot; null or an unlisted extension gives
        /// an empty string. Its cases match GetMimeType, so adding a type means changing both.
        /// </summary>
        internal static string GetMimeTypeString(string fileExtension)
        {
            switch (fileExtension?.ToLowerInvariant())
            {
                case ".pdf":
                    return "application/pdf";
                case ".csv":
                    return "text/csv";
                case ".doc":
                    return "application/msword";
                case ".docx":
                    return "application/vnd.openxmlformats-officedocument.wordprocessingml.document";
                case ".xls":
                    return "application/vnd.ms-excel";
                case ".xlsx":
                    return "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet";
                case ".ppt":
                    return "application/vnd.ms-powerpoint";
                case ".pptx":
                    return "application/vnd.openxmlformats-officedocument.presentationml.presentation";
                case ".pub":
                    return "application/x-mspublisher";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Unlike GetMimeTypeString, null or an unlisted extension falls back to MimeTypes.Csv
        /// rather than an empty value.
        /// </summary>
        internal static MimeTypes GetMimeType(string fileExtension)
        {
            switch (fileExtension?.ToLowerInvariant())
            {
                case ".pdf":
                    return MimeTypes.Pdf;
                case ".csv":
                    return MimeTypes.Csv;
                case ".doc":
                    return MimeTypes.Doc;
                case ".docx":
                    return MimeTypes.Docx;
                case ".xls":
                    return MimeTypes.Xls;
                case ".xlsx":
                    return MimeTypes.Xlsx;
                case ".ppt":
                    return MimeTypes.Ppt;
                case ".pptx":
                    return MimeTypes.Pptx;
                case ".pub":
                    return MimeTypes.Pub;
                default:
                    return MimeTypes.Csv;
            }
        }

        /// <summary>
        /// Runs ValidateDocument and stores its status and message, creating or updating the
        /// summary for the file's full path.
        /// </summary>
        private static void ValidateFileAndAddResult(IList<OnlineDocumentsSummaryDTO> summaryDtos, FileInfo info,
            OnlineDocumentsSettingsDTO settings, EmployeeName employee = null)
        {
            var status = ValidateDocument(settings, info, out var statusSummary);
            AddOrUpdateDocumentSummary(summaryDtos, info, employee, status, statusSummary);
        }

        /// <summary>
        /// An existing entry, matched by full path ignoring case, gets only new status fields; its
        /// employee and file details stay as first recorded. A new entry takes the employee's
        /// details, or zero and empty strings when employee is null, and a size of 0 for a missing
        /// file.
        /// </summary>
        private static void AddOrUpdateDocumentSummary(IList<OnlineDocumentsSummaryDTO> summaryDtos, FileInfo info,
            EmployeeName employee, OnlineDocumentsStatus status, string statusSummary)
        {
            var summaryDto = summaryDtos.FirstOrDefault(x => x.FullFilePath.EqualsIgnoreCase(info.FullName));
            if (summaryDto != null)
            {
                summaryDto.Status = status;
                summaryDto.StatusSummary = statusSummary;
            }
            else
            {
                summaryDtos.Add(new OnlineDocumentsSummaryDTO
                {
                    EmployeeReference = employee?.TypedUID.Reference ?? 0,
                    EmployeeUuid = employee?.EmployeeUUID ?? string.Empty,
                    Forename = employee?.Forename ?? string.Empty,
                    Surname = employee?.Surname ?? string.Empty,
                    FilePath = info.DirectoryName,
                    FileName = Path.GetFileNameWithoutExtension(info.Name),
                    FileExtension = info.Extension,
                    FileNameAndExtension = info.Name,
                    FullFilePath = info.FullName,
                    FileSize = info.Exists ? (int) info.Length : 0,
                    Status = status,
                    StatusSummary = statusSummary
                });
            }
        }
    }
}
