/*
 * Pairs an export's file data with a filename generator and its export types. The data may be
 * attached after construction, but GenerateFilename throws until FileData is set, then delegates
 * to the generator.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SDK.DataProvision.Interfaces
{
    public class ExportFileInfo
    {
        private IFilenameGenerator _filenameGenerator;       
        public IFileData FileData { get; set; }

        public string Description
        {
            get
            {
                // Without a generator, the description falls back to an empty string instead of
                // null.
                if (_filenameGenerator != null)
                {
                    return _filenameGenerator.Description;
                }
                return "";
            }
        }

        public ExportFileInfo(IFilenameGenerator filenameGenerator) : this(filenameGenerator, null)
        {
        }

        public ExportFileInfo(IFilenameGenerator filenameGenerator, IFileData fileData)
        {
            _filenameGenerator = filenameGenerator;
            FileData = fileData;
        }

        /// <summary>
        /// Takes the first entry of Types, or the default value when the list is empty; Types must
        /// be assigned first.
        /// </summary>
        public ExportType PrimaryExportType { get { return Types.FirstOrDefault(); } }
        public List<ExportType> Types { get; set; }

        public string GenerateFilename(DateTime createDate)
        {
            if (FileData == null)
                throw new InvalidOperationException("No data found.");
            return _filenameGenerator.Generate(FileData, createDate);
        }
    }
}
