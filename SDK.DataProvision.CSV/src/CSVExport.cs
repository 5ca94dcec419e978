/*
 * Turns one batch of provider data into CSV files and a result for each file. PerformExport asks
 * the provider for a builder that splits the input into files. For each file it runs the
 * provider's validator, writes the file through the file processor using the provider's CSV map,
 * and updates the builder's log files. The export type picks which builder, validator and map the
 * provider hands back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision.CSV
{
    public abstract class CSVExport<THeaderFooter, TRecordData, TFile> : IExport<THeaderFooter, TRecordData, TFile>
        where THeaderFooter : new()
        where TFile : class, IFileData<THeaderFooter, TRecordData>
    {
        private readonly ICSVFileProcessor _fileProcessor;
        private readonly IDirectoryManager _directoryManager;
        public ExportType ExportType { get; private set; }

        public CSVExport(ExportType exportType)
            : this(exportType, new CSVFileProcessor(), new DirectoryManager())
        {
        }

        public CSVExport(ExportType exportType, ICSVFileProcessor fileProcessor, IDirectoryManager directoryManager)
        {
            ExportType = exportType;
            _fileProcessor = fileProcessor;
            _directoryManager = directoryManager;
        }
        
        public IBatchExportResult PerformExport(TFile data, ExportFileInfo info, IProvider provider, ExportOperation operation, string outputFolderPath, string logFolderPath = null)
        {
            BatchExportResult batchResult = new BatchExportResult();

            // The processor is checked before any building or writing, so a null one fails the
            // call with nothing done.
            if (_fileProcessor != null)
            {
                IDataBuilder<TFile> builder = provider.GetDataBuilder<TFile>(ExportType);
                // The log folder is set before Build and before any UpdateLogFiles call on the
                // same builder.
                builder.LogFolderPath = logFolderPath;
                IList<ExportFileInfo> exportFiles = builder.Build(data, info);
                // Files go under a subfolder named by today's date in yyyyMMdd form, then the
                // provider name. The folder is created only when a file is actually written.
                outputFolderPath = Path.Combine(outputFolderPath, DateTime.Now.ToString("yyyyMMdd"),
                    provider.ProviderName);

                foreach (ExportFileInfo exportInfo in exportFiles)
                {
                    TFile exportFile = (TFile)exportInfo.FileData;
                    IDataValidator<TFile> validator = provider.GetDataValidator<TFile>(ExportType);
                    IValidationResults result = new ValidationResults();
                    // Cleanse runs before Validate on the same file object, and both outcomes are
                    // collected in one result.
                    result.Add(validator.Cleanse(exportFile));
                    result.Add(validator.Validate(exportFile));
                    string description = exportInfo.Description;
                    string outputFilePath = string.Empty;
                    // Taken once so the file name, the log entry and the result all share one
                    // timestamp.
                    DateTime exportDate = DateCalculator.Now;

                    // A file is written only if there are no errors, the operation is Export,
                    // and there is at least one row. Otherwise outputFilePath stays empty, but the
                    // result is still recorded.
                    if (result.Errors.Count == 0 && operation == ExportOperation.Export && exportFile.Rows.Count > 0)
                    {
                        outputFilePath = Path.Combine(outputFolderPath, exportInfo.GenerateFilename(exportDate));
                        _directoryManager.CreateDirectory(outputFolderPath);

                        CSVFileMap<THeaderFooter, TRecordData> map = provider.GetCSVFileMap(ExportType) as CSVFileMap<THeaderFooter, TRecordData>;

                        if (map != null)
                        {
                            _fileProcessor.Write(exportFile, map, outputFilePath);

                            builder.UpdateLogFiles(exportFile, outputFilePath, description, exportDate);
                        }
                        else
                        {
                            // Throwing here ends the whole batch: files written earlier in the
                            // loop are kept, and the results gathered so far are not returned.
                            throw new NotSupportedException($"The export type {ExportType} is not supported by this provider.");
                        }
                    }

                    batchResult.ExportResults.Add(new ExportResult(info.Types, result, exportInfo.FileData, description, outputFilePath,
                        exportDate));
                }
            }
            else
            {
                throw new InvalidOperationException("The file processor cannot be null.");
            }

            return batchResult;
        }
    };
}
