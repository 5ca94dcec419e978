/*
 * Reads one CSV file with the provider's map for the import type, copies the rows and
 * header/footer data into a new TFile, and runs the provider's validator on it. Validation
 * problems come back in the result rather than being thrown.
 */
using System;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision.CSV
{
    public class CSVImport<THeaderFooter, TRecordData, TFile> : IImport
        where THeaderFooter : new()
        where TFile : class, IFileData<THeaderFooter, TRecordData>, new()
    {
        private readonly ICSVFileProcessor _fileProcessor;
        private readonly ImportType _importType;

        public CSVImport(ImportType importType)
            : this(importType, new CSVFileProcessor())
        {
        }

        public CSVImport(ImportType importType, ICSVFileProcessor fileProcessor)
        {
            _importType = importType;
            _fileProcessor = fileProcessor;
        }

        public IImportResult PerformImport(IProvider provider, string filePath)
        {
            IValidationResults validationResults = new ValidationResults();
            // The cast yields null when the provider has no map for this type or its map uses
            // other header/footer or record types. Both cases end in the last exception below.
            CSVFileMap<THeaderFooter, TRecordData> map = provider.GetCSVFileMap(_importType) as CSVFileMap<THeaderFooter, TRecordData>;
            if (map != null)
            {
                if (_fileProcessor != null)
                {
                    IFileData<THeaderFooter, TRecordData> fileData;

                    try
                    {
                        fileData = _fileProcessor.Read<THeaderFooter, TRecordData>(map, filePath);
                    }
                    catch (ReadException readException)
                    {
                        // Only the processor's read exceptions are rewrapped, using the inner
                        // cause's message; other exceptions pass through unchanged.
                        throw new FileReadException(
                            $"The CSV file could not be read - {readException.InnerException.Message}", readException);
                    }

                    // Copied into a new TFile because the validator is requested for the concrete
                    // file type.
                    var csvData = new TFile()
                    {
                        AdditionalData = fileData.AdditionalData,
                        Rows = fileData.Rows
                    };

                    validationResults = provider.GetDataValidator<TFile>(_importType).Validate(csvData);

                    return new Interfaces.ImportResult(_importType, validationResults, csvData);
                }

                throw new InvalidOperationException("CSV File processor not set");
            }

            throw new InvalidOperationException("File map not registered for import type");
        }
    }
}
