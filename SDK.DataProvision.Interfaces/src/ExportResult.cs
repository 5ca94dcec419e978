/*
 * Holds the outcome of one export: file path, description, creation time, export types, produced
 * data and validation findings.
 */
namespace SDK.DataProvision.Interfaces
{
    using System;
    using System.Collections.Generic;

    public class ExportResult : IExportResult
    {
        public ExportResult(List<ExportType> exportTypes, IValidationResults validationResults, object data, string description, string filePath, DateTime createDate)
        {
            ExportTypes = exportTypes;
            ValidationResults = validationResults;
            Data = data;
            FilePath = filePath;
            Description = description;
            CreateDate = createDate;
        }

        public string FilePath
        {
            get; private set;
        }

        public string Description
        {
            get; private set;
        }

        public DateTime CreateDate
        {
            get; private set;
        }

        public List<ExportType> ExportTypes { get; private set; }

        public object Data { get; private set; }

        public bool Succeeded
        {
            get
            {
                // A null collection given to the constructor is replaced here by an empty one, so
                // the export counts as succeeded and later reads of ValidationResults return that
                // object.
                if (ValidationResults == null) ValidationResults = new ValidationResults();
                // Only errors decide success; warnings alone still give true, unlike ImportResult,
                // which counts both.
                return ValidationResults.Errors.Count == 0;
            }
        }
    
        public IValidationResults ValidationResults { get; private set; } 
    }
}
