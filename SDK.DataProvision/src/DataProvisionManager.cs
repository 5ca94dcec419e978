using System;
using System.Collections.Generic;
using System.Linq;
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// Base of a data provision manager: finds the provider plug-in by name and runs the import or
    /// export method that the subclass registered for the import/export type and file type. The
    /// import and export objects themselves come from the factory. The file data given here is what
    /// exports write; the provider's additional data items are kept by the subclass.
    /// </summary>
    public abstract class DataProvisionManager : IImportExportManager
    {
        private readonly IProviderManager _providerManager;
        private readonly IImportExportFactory _importExportFactory;
        private readonly IFileData _fileData;
        private readonly ImportMethodDictionary _imports = new ImportMethodDictionary();
        private readonly ExportMethodDictionary _exports = new ExportMethodDictionary();

        protected DataProvisionManager(IProviderManager providerManager, IImportExportFactory importExportFactory, IFileData fileData, string logFolderPath)
        {
            _providerManager = providerManager;
            _importExportFactory = importExportFactory;
            _fileData = fileData;
            LogFolderPath = logFolderPath;

            RegisterImports(_imports);
            RegisterExports(_exports);
        }

        protected string LogFolderPath { get; private set; }

        protected abstract void RegisterImports(ImportMethodDictionary imports);

        protected abstract void RegisterExports(ExportMethodDictionary exports);

        public abstract IEnumerable<KeyValuePair<string, string>> GetAdditionalDataItems(string providerName);

        public abstract IEnumerable<string> GetAdditionalDataItems(string providerName, string key);

        public abstract bool AddOrUpdateAdditionalDataItem(string providerName, string key, string value, string newValue = "");

        public abstract bool RemoveAdditionalDataItem(string providerName, string key, string value);

        public abstract bool UpdateAdditionalDataItems(string providerName, IEnumerable<KeyValuePair<string, string>> additionalData);

        public void LoadPlugins()
        {
            _providerManager.LoadPlugins();
        }

        public string GetPluginsPath()
        {
            return _providerManager.GetPluginsPath();
        }

        public IEnumerable<IProvider> Providers
        {
            get { return _providerManager.Providers; }
        }

        public IProvider Provider(string name)
        {
            return _providerManager.Provider(name);
        }

        /// <summary>
        /// Exports the manager's file data once for each export file the provider supports, through
        /// the method registered for the export type and file type.
        /// </summary>
        public IBatchExportResult Export(ExportType exportType, ExportOperation operation, FileType fileType, string providerName, string filePath, string logFolderPath = null)
        {
            var provider = FindProvider(providerName);

            if (!_exports.ContainsKeys(exportType, fileType))
                throw new UnsupportedExportTypeException($"The export type {exportType} is not supported for {fileType} files.");

            var export = _exports[exportType, fileType];
            var batch = new BatchExportResult();
            foreach (var info in provider.GetSupportedExportFileInfo())
            {
                var result = export(operation, info, provider, fileType, filePath, logFolderPath ?? LogFolderPath);
                foreach (var exportResult in result.ExportResults)
                    batch.ExportResults.Add(exportResult);
            }

            return batch;
        }

        /// <summary>
        /// Exports everything the provider supports.
        /// </summary>
        public IBatchExportResult Export(ExportOperation operation, FileType fileType, string providerName, string outputFolderPath, string logFolderPath = null)
        {
            return Export(ExportType.ExportAll, operation, fileType, providerName, outputFolderPath, logFolderPath);
        }

        public IImportResult Import(ImportType importType, FileType fileType, string providerName, string filePath)
        {
            var provider = FindProvider(providerName);

            if (!_imports.ContainsKeys(importType, fileType))
                throw new UnsupportedImportTypeException($"The import type {importType} is not supported for {fileType} files.");

            return _imports[importType, fileType](importType, provider, fileType, filePath);
        }

        /// <summary>
        /// Imports every file in the folder that the provider recognises, each with the import
        /// type and file type the provider gives it.
        /// </summary>
        public IBatchImportResult Import(string providerName, string folderPath)
        {
            var provider = FindProvider(providerName);
            var batch = new BatchImportResult();
            foreach (var file in provider.GetImportFileInfo(folderPath))
                batch.ImportResults.Add(Import(file.Type, file.FileType, providerName, file.FilePath));

            return batch;
        }

        /// <summary>
        /// The import registered by the subclass: reads the file with the factory's import object.
        /// </summary>
        protected IImportResult Import<THeaderFooter, TRecordData>(ImportType importType, IProvider provider, FileType fileType, string filePath) where THeaderFooter : new()
        {
            return _importExportFactory.CreateImport(importType, fileType, provider).PerformImport(provider, filePath);
        }

        /// <summary>
        /// The export registered by the subclass: writes the manager's file data with the factory's
        /// export object for the file's primary export type.
        /// </summary>
        protected IBatchExportResult Export<THeaderFooter, TRecordData, TFile>(ExportOperation operation, ExportFileInfo info, IProvider provider, FileType fileType, string outputFolderPath, string logFolderPath)
            where THeaderFooter : new()
            where TFile : class, IFileData<THeaderFooter, TRecordData>
        {
            var data = _fileData as TFile;
            if (data == null)
                throw new InvalidExportDataTypeException($"The export needs {typeof(TFile).Name} data.");

            return _importExportFactory.CreateExport<THeaderFooter, TRecordData, TFile>(info.PrimaryExportType, fileType, provider)
                .PerformExport(data, info, provider, operation, outputFolderPath, logFolderPath);
        }

        private IProvider FindProvider(string providerName)
        {
            var provider = Provider(providerName);
            if (provider == null)
                throw new ArgumentException($"No provider named {providerName} is loaded.", nameof(providerName));

            return provider;
        }
    }
}
