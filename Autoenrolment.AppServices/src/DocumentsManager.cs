/*
 * Manages files in one data folder: it lists them, builds a sanitised, non-clashing path for a
 * requested name, and copies outside files into the folder under a free name. Failures are not
 * thrown; they are added as validation results to the CommandResults given at construction, and
 * the method returns null, empty or false. GetNewFilename is the shared step: it ensures the
 * folder exists, keeps only the file-name part, and on a clash either gives up (exact name
 * required) or asks UniqueName for a numbered variant. Each existence check reads the file system,
 * so a name is only free at the moment it was checked.
 */
namespace Autoenrolment.AppServices
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.RegularExpressions;
    using Autoenrolment.AppServices.Interfaces.DTOs;
    using SDK.AppServices;

    internal class DocumentsManager
    {
        internal enum DocumentOperation
        {
            Leave,
            Copy,
            Move
        }

        /// <summary>
        /// Limit for UniqueName: the counter starts at 1 and the method gives up once it reaches
        /// 512, so suffixes (1) to (510) are tested and (511) is built but never checked.
        /// </summary>
        private const int CopyThreshhold = 512;

        private readonly CommandResults _commandResults;
        private readonly string _companyName;
        private readonly string _dataPath = string.Empty;

        internal DocumentsManager(ref CommandResults commandResults, string dataPath, string companyName)
        {
            _companyName = companyName;
            _dataPath = dataPath;
            _commandResults = commandResults;
        }

        /// <summary>
        /// Yields full paths in lower case. Because it is lazy, the folder is read only when
        /// enumerated, and Directory.GetFiles throws if the folder is missing.
        /// </summary>
        internal IEnumerable<string> Documents()
        {
            foreach (var d in Directory.GetFiles(_dataPath))
            {
                yield return d.ToLowerInvariant();
            }
        }

        /// <summary>
        /// Example: RequestedName "report.pdf" with only IncludeCompanyName set gives the company
        /// name followed by " - report.pdf". IncludeDateStamp inserts " - yyyy-MM-dd-HH-mm" in
        /// local time before the extension, so two requests in the same minute collide and get a
        /// numbered suffix.
        /// </summary>
        internal string RequestDocumentPath(PathRequestDTO pathRequest, bool exactNameRequired = false)
        {
            var companyPrefix = pathRequest.IncludeCompanyName ? $"{_companyName} - " : string.Empty;
            var requestedFilename = Path.GetFileNameWithoutExtension(pathRequest.RequestedName);
            var requestedExtension = Path.GetExtension(pathRequest.RequestedName);
            var timestamp = pathRequest.IncludeDateStamp ? $" - {DateTime.Now:yyyy-MM-dd-HH-mm}" : string.Empty;

            // Sanitising runs on the assembled name, so invalid characters in the company name are
            // replaced as well.
            var name = SanitiseFilename($"{companyPrefix}{requestedFilename}{timestamp}{requestedExtension}");

            // This is null when the folder cannot be created or an exact name is taken. It is
            // empty when UniqueName ran out of suffixes. Either case leads to the error below, in
            // addition to any result GetNewFilename already added.
            name = GetNewFilename(name, exactNameRequired);

            if (string.IsNullOrEmpty(name))
            {
                _commandResults.Add(
                    new ValidationResultClientImpl
                    {
                        ResultType = SDK.API.Interfaces.ValidationResultType.Error,
                        Description = "Unable to generate unique filename"
                    });
                return null;
            }

            var path = Path.Combine(_dataPath, name);

            if (string.IsNullOrEmpty(path))
            {
                _commandResults.Add(
                    new ValidationResultClientImpl
                    {
                        ResultType = SDK.API.Interfaces.ValidationResultType.Error,
                        Description = "Unable to generate unique filename"
                    });
                return null;
            }

            return path;
        }

        /// <summary>
        /// Path.GetFileName drops any directory, so Add keeps only the source file's own name.
        /// </summary>
        private string GetNewFilename(string requestedName, bool exactNameRequired = false)
        {
            if (!CreateIfNotExistsFolder())
            {
                return null;
            }

            var name = Path.GetFileName(requestedName);

            if (ExistsInDocuments(name))
            {
                name = exactNameRequired ? null : UniqueName(name);
            }

            return name;
        }

        /// <summary>
        /// Returns true only after a successful copy. The destination name is not sanitised, and an
        /// existing name is never required to be exact.
        /// </summary>
        internal bool Add(string originalPath, DocumentOperation operation)
        {
            var name = GetNewFilename(originalPath);

            if (string.IsNullOrEmpty(name))
            {
                return false;
            }

            switch (operation)
            {
                case DocumentOperation.Copy:
                    try
                    {
                        // File.Copy is called without overwrite, so a file created after the
                        // existence check makes it throw; the catch below then reports it.
                        File.Copy(originalPath, PathInDocumentsFolder(name));
                        return true;
                    }
                    catch (Exception ex)
                    {
                        _commandResults.Add(new ValidationResultClientImpl 
                                                {
                                                    DebugInformation = ex.ToString(), 
                                                    Description = "Unable to copy file to documents folder", 
                                                    ResultType = SDK.API.Interfaces.ValidationResultType.Information 
                                                });
                        return false;
                    }

                // Leave and Move reach this branch and return false without adding a result.
                default:
                    return false;
            }
        }

        /// <summary>
        /// The first alternative replaces trailing dots, together with any invalid characters just
        /// before them, with one underscore. The second replaces each run of invalid characters
        /// with one underscore. For example, "a/b..." becomes "a_b_".
        /// </summary>
        private static string SanitiseFilename(string name)
        {
            var invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            var invalidRegex = $"([{invalidChars}]*\\.+$)|([{invalidChars}]+)";

            return Regex.Replace(name, invalidRegex, "_");
        }

        /// <summary>
        /// Each suffix is built from the original name, not the previous attempt, so "a.txt" tries
        /// "a (1).txt", then "a (2).txt".
        /// </summary>
        private string UniqueName(string filename)
        {
            var newName = filename;
            var copyCount = 1;

            while (ExistsInDocuments(newName))
            {
                var basename = Path.GetFileNameWithoutExtension(filename);
                var extension = Path.GetExtension(filename);

                newName = $"{basename} ({copyCount}){extension}";

                copyCount++;

                if (copyCount >= CopyThreshhold)
                {
                    _commandResults.Add(
                        new ValidationResultClientImpl
                        {
                            Description = "There are too many copies with the same filename in the documents folder; file cannot be copied.",
                            ResultType = SDK.API.Interfaces.ValidationResultType.Information
                        });
                    return string.Empty;
                }
            }

            return newName;
        }

        private string PathInDocumentsFolder(string filename)
        {
            return $"{_dataPath}\\{filename}";
        }

        private bool ExistsInDocuments(string filename)
        {
            return File.Exists(PathInDocumentsFolder(filename));
        }

        private bool CreateIfNotExistsFolder()
        {
            // An empty data path fails without adding a result of its own.
            if (string.IsNullOrEmpty(_dataPath))
            {
                return false;
            }
            
            if (Directory.Exists(_dataPath))
            {
                return true;
            }

            try
            {
                Directory.CreateDirectory(_dataPath);
                return true;
            }
            catch (Exception ex)
            {
                // Folder creation failures are reported as Information, not as Error.
                _commandResults.Add(new ValidationResultClientImpl
                                    {
                                        DebugInformation = ex.ToString(),
                                        Description = "Unable to create employee document folder",
                                        ResultType = SDK.API.Interfaces.ValidationResultType.Information
                                    });
                return false;
            }
        }
    }
}
