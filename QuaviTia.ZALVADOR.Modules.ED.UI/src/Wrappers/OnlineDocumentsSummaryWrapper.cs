/*
 * Wraps an OnlineDocumentsSummaryDTO for a selectable row of documents to upload. The file name is
 * edited separately from the extension and recombined on save. An Imported status locks the row
 * against selection. Validation is switched on at Initialise and checks the file name for invalid
 * characters and blanks.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using Druid.MVVM.WPF.View;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces.DTOs;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace ED.UI.Wrappers
{
    public class OnlineDocumentsSummaryWrapper : SelectableWrapperBase<OnlineDocumentsSummaryDTO>
    {
        private string _fileName;
        private OnlineDocumentsStatus _status;

        public OnlineDocumentsSummaryWrapper(OnlineDocumentsSummaryDTO dto)
            : base(dto)
        {

        }

        protected override void Save(OnlineDocumentsSummaryDTO dto)
        {
            // A case-insensitive compare means "Report.PDF" against FileName "report" plus ".pdf"
            // leaves the stored name alone. A rename to "P60" with ".pdf" sets "P60.pdf" before
            // the base save.
            if (string.Compare(dto.FileNameAndExtension, FileName + FileExtension, StringComparison.OrdinalIgnoreCase) != 0)
            {
                FileNameAndExtension = FileName + FileExtension;
            }

            base.Save(dto);
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);
            EnableValidation(true);
        }

        /// <summary>
        /// Joins forename and surname with a single space.
        /// </summary>
        public string EmployeeName => string.Format("{0} {1}", DTO.Forename, DTO.Surname);

        public int Reference { get; set; }

        [Druid.MVVM.WPF.Validation.MethodValidation]
        public string FileName 
        { 
            get=>_fileName;
            set
            {
                Set(() => FileName, ref _fileName, value);
            }
        }

        public string FilePath { get; set; }
        public int FileSize { get; set; }
        public string FileNameAndExtension { get; set; }
        public string FullFilePath { get; set; }
        public string FileExtension { get; set; }
        public int EmployeeReference { get; set; }

        public string UploadStatus { get; set; }
        public string ValidationSummary { get; set; }

        public OnlineDocumentsStatus Status 
        {
            get
            {
                return _status;
            }
            set
            {
                // Acts only when the value actually changes. Only a move to Imported alters
                // IsSelectionAllowed, and no other status sets it back.
                if(Set(() => Status, ref _status, value))
                {
                    if(value == OnlineDocumentsStatus.Imported)
                    {
                        IsSelectionAllowed = false;
                    }
                }
            }
        }

        public string StatusSummary { get; set; }

        public override string IsPropertyValid(string propertyName)
        {
            if (propertyName == nameof(FileName))
            {
                // The invalid-character test comes first, so a name such as "a/b" reports
                // characters, not emptiness.
                if (FileName != null && FileName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    return "Filename includes invalid characters";
                }

                // Null, empty or whitespace-only names fail here.
                if (string.IsNullOrWhiteSpace(FileName))
                {
                    return "Filename cannot be empty";
                }
            }

            return base.IsPropertyValid(propertyName);
        }

    }
}
