/*
 * Holds the type, data and validation findings of one import.
 */
namespace SDK.DataProvision.Interfaces
{

    public class ImportResult : IImportResult
    {
        public ImportResult(ImportType importType, IValidationResults validationResults, object data)
        {
            ImportType = importType;
            ValidationResults = validationResults;
            Data = data;
        }

        public ImportType ImportType { get; private set; }

        public bool Succeeded
        {
            get 
            { 
                // A null collection from the constructor becomes an empty one here. Success needs
                // no findings at all, so a single warning makes the import fail, unlike
                // ExportResult, which ignores warnings.
                if (ValidationResults == null) ValidationResults = new ValidationResults();
                return ValidationResults.ErrorsAndWarnings.Count == 0; 
            }
        }
    
        public IValidationResults ValidationResults { get; private set; }

        public object Data { get; private set; }
    }
}
