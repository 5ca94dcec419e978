using System;
using System.Collections.Generic;
using System.Linq;
using SDK.DataProvision.Interfaces;
using System.IO;
using System.Drawing;

namespace SDK.DataProvision
{
    /// <summary>
    /// Base for a provider that registers builders, validators and file maps per import or export
    /// kind. Registration is lazy: every public lookup calls InitialiseRegistration first, so the
    /// abstract Register methods run on first use, not in the constructor.
    /// </summary>
    public abstract class Provider : IProvider
    {
        public const string Enabled = "enabled";
        /// <summary>
        /// Composite key pairing an import kind with an export kind. Default struct equality
        /// compares both fields, so the same pair registered twice replaces the earlier entry.
        /// </summary>
        private struct ImportExportType
        {
            public readonly ImportType Import;
            public readonly ExportType Export;

            public ImportExportType(ImportType importType, ExportType exportType)
            {
                Import = importType;
                Export = exportType;
            }
        }

        /// <summary>
        /// A dictionary mapping exporttypes to data builders
        /// </summary>
        private Dictionary<ExportType, IDataBuilder> DataBuilders { get; set; }

        /// <summary>
        /// A dictionary mapping import/export types to data validators
        /// </summary>
        private Dictionary<ImportExportType, IDataValidator> DataValidators { get; set; }

        /// <summary>
        /// A dictionary mapping import/export types to data file maps
        /// </summary>
        private Dictionary<ImportExportType, Type> FileMaps { get; set; }

        private List<Type> ContextFreeValidators { get; set; }

        private IDirectoryManager DirectoryManager { get; set; }

        /// <summary>
        /// Uses the default directory manager; tests can pass their own through the other
        /// constructor.
        /// </summary>
        protected Provider() : this(new DirectoryManager())
        {

        }

        protected Provider(IDirectoryManager directoryManager)
        {
            DirectoryManager = directoryManager;
        }

        public abstract string ProviderName { get; }

        public abstract Uri ProviderWebsiteUrl { get; }

        public abstract Uri ProviderUploadUrl { get; }

        public abstract Bitmap ProviderLogoImage { get; }

        /// <summary>
        /// Returns the import file pattern matching info for a known set of files.
        /// The dictionary has a series of patterns, and a details object,
        /// containing the supported Export Type and flag to indicate bulk-uploads.
        /// </summary>
        public abstract IEnumerable<ExportFileInfo> GetSupportedExportFileInfo();

        public IList<FileType> SupportedFileTypes()
        {
            return new List<FileType> { FileType.CSV };
        }

        public IList<ExportType> SupportedExportTypes()
        {
            InitialiseRegistration();
            // One registration can carry both kinds, so entries whose export side is Unknown are
            // dropped. A kind registered under several pairs appears more than once.
            var list = FileMaps.Keys.ToList();
            list.RemoveAll(t => t.Export == ExportType.None);
            return list.ConvertAll(t => t.Export);
        }

        public IList<ImportType> SupportedImportTypes()
        {
            InitialiseRegistration();
            var list = FileMaps.Keys.ToList();
            list.RemoveAll(t => t.Import == ImportType.None);
            return list.ConvertAll(t => t.Import);
        }

        public IDataBuilder<T> GetDataBuilder<T>(ExportType exportType) where T : IFileData
        {
            InitialiseRegistration();
            // A builder registered for a different T fails the cast and is treated the same as a
            // missing one.
            var builder = GetItem(exportType, DataBuilders) as IDataBuilder<T>;

            if (builder == null)
            {
                // Callers never get null here; a null builder stands in when nothing suitable is
                // registered.
                builder = new NullDataBuilder<T>();
            }

            return builder;
        }

        public IDataValidator<T> GetDataValidator<T>(ExportType exportType) where T : IFileData
        {
            InitialiseRegistration();
            // Looks up by the export side of the pair only; the first matching key in dictionary
            // order is used.
            var builder = GetItem(exportType, DataValidators) as IDataValidator<T>;

            if (builder == null)
            {
                builder = new NullDataValidator<T>();
            }

            return builder;
        }

        public IDataValidator<T> GetDataValidator<T>(ImportType importType) where T : IFileData
        {
            InitialiseRegistration();
            var builder = GetItem(importType, DataValidators) as IDataValidator<T>;

            if (builder == null)
            {
                builder = new NullDataValidator<T>();
            }

            return builder;
        }

        public IFileMap GetCSVFileMap(ExportType exportType)
        {
            InitialiseRegistration();
            var result = GetItem(exportType, FileMaps);
            // A new file map instance is created on every call, so callers never share map state.
            return result == null ? null : Activator.CreateInstance(result) as IFileMap;
        }

        public IFileMap GetCSVFileMap(ImportType importType)
        {
            InitialiseRegistration();
            var result = GetItem(importType, FileMaps);
            return result == null ? null : Activator.CreateInstance(result) as IFileMap;
        }

        public IList<ImportFileInfo> GetImportFileInfo(string folderPath)
        {
            InitialiseRegistration();
            List<ImportFileInfo> result = new List<ImportFileInfo>();

            // A null, empty or blank path yields an empty list rather than an error.
            if (!string.IsNullOrWhiteSpace(folderPath))
            {
                // Sets the path on the shared directory manager, so each call changes its state
                // for later users.
                DirectoryManager.Path = folderPath;
                if (DirectoryManager.Exists)
                {
                    foreach (FileInfo fileInfo in DirectoryManager.GetFiles())
                    {
                        FileType fileType = DirectoryManager.GetFileType(fileInfo.Extension);
                        IList<ImportType> importType = GetImportTypes(fileInfo.Name);

                        // Only CSV files whose name matches at least one import kind are kept.
                        // When several kinds match, the first one wins.
                        if (fileType == FileType.CSV && importType.Count > 0)
                        {
                            result.Add(new ImportFileInfo()
                            {
                                FilePath = fileInfo.FullName,
                                FileType = fileType,
                                Type = importType[0]
                            });
                        }
                    }
                }
            }

            return result;
        }

        public virtual IEnumerable<string> SupportedFeatures => new List<string>();

        /// <summary>
        /// The default recognises no names, so GetImportFileInfo finds nothing unless a subclass
        /// overrides this.
        /// </summary>
        public virtual IList<ImportType> GetImportTypes(string fileName)
        {
            return new List<ImportType>();
        }

        public abstract bool SupportsImportFileNameIdentification { get; }

        public T GetContextFreeValidator<T>() where T : class, IContextFreeValidator
        {
            InitialiseRegistration();
            // Returns the first registered type assignable to T, so registration order decides
            // between candidates.
            Type validatorType = ContextFreeValidators.FirstOrDefault(v => typeof (T).IsAssignableFrom(v));

            if (validatorType == null)
            {
                return default(T);
            }

            try
            {
                // Any failure to construct the validator, such as a missing parameterless
                // constructor, gives null instead of an exception.
                return (T) Activator.CreateInstance(validatorType);
            }
            catch (Exception)
            {
                // Do nothing
            }

            return default(T);
        }

        /// <summary>
        /// Register a data builder for the provider.
        /// A provider can support one or more builders. 
        /// A builder instance can only support one value of ExportType, but several builders can support 
        /// the same ExportType. If more than one builder supports the same ExportType, the last one
        /// registered wins.
        /// </summary>
        /// <param name="dataBuilder">A DataBuilder to add to the provider</param>
        /// <param name="type">The ExportType supported by the dataBuilder</param>
        protected void RegisterDataBuilder(IDataBuilder dataBuilder, ExportType type)
        {
            DataBuilders[type] = dataBuilder;
        }

        /// <summary>
        /// Register a data validator for the provider.
        /// </summary>
        protected void RegisterDataValidator(IDataValidator dataValidator, ImportType importType, ExportType exportType)
        {
            DataValidators[new ImportExportType(importType, exportType)] = dataValidator;
        }

        /// <summary>
        /// Register a file map for the provider.
        /// A provider can support one or more file maps for import. 
        /// A file map instance can only support one value of ImportType, but several file maps can support 
        /// the same ImportType. If more than one file map supports the same type, the last one
        /// registered wins.
        /// </summary>
        /// <typeparam name="T">An IFileMap implementation class. The instance created by the default constructor is used as the source for a file map</typeparam>
        /// <param name="importType">An ImportType to be matched against the ImportType at build time</param>
        protected void RegisterFileMap<T>(ImportType importType, ExportType exportType) where T : IFileMap, new()
        {
            FileMaps[new ImportExportType(importType, exportType)] = typeof(T);
        }

        protected virtual void RegisterContextFreeValidators()
        {
        }

        protected void RegisterContextFreeValidator<T>() where T : IContextFreeValidator
        {
            ContextFreeValidators.Add(typeof(T));
        }

        /// <summary>
        /// Register the various exporter types. The dictionaries are null coalesced to allow for Unit Testing - if set externally then no registration need take place.
        /// The default is to call the virtual methods that allow the subclasses to be registered.
        /// </summary>
        protected void InitialiseRegistration()
        {
            // Each collection is set before its Register method runs, because the Register helpers
            // write into it. A collection that is already set skips its registration entirely.
            if (DataBuilders == null)
            {
                DataBuilders = DataBuilders ?? new Dictionary<ExportType, IDataBuilder>();
                RegisterDataBuilders();
            }

            if (DataValidators == null)
            {
                DataValidators = DataValidators ?? new Dictionary<ImportExportType, IDataValidator>();
                RegisterDataValidators();
            }

            if (FileMaps == null)
            {
                FileMaps = FileMaps ?? new Dictionary<ImportExportType, Type>();
                RegisterFileMaps();
            }

            if (ContextFreeValidators == null)
            {
                ContextFreeValidators = ContextFreeValidators ?? new List<Type>();
                RegisterContextFreeValidators();
            }
        }

        /// <summary>
        /// Subclasses must implement this to register their data builders
        /// </summary>
        protected abstract void RegisterDataBuilders();

        /// <summary>
        /// Subclasses must implement this to register their data validators
        /// </summary>
        protected abstract void RegisterDataValidators();

        /// <summary>
        /// Subclasses must implement this to register their file maps
        /// </summary>
        protected abstract void RegisterFileMaps();

        private T GetItem<T>(ExportType exportType, Dictionary<ExportType, T> items) where T : class
        {
            // Returns null for a missing key or a null dictionary; the generic constraint makes
            // null a valid result.
            if (items != null && items.ContainsKey(exportType))
            {
                return items[exportType];
            }

            return null;
        }

        private T GetItem<T>(ExportType exportType, Dictionary<ImportExportType, T> items) where T : class
        {
            if (items != null)
            {
                // Linear scan that matches on one half of the key only.
                foreach (ImportExportType importExportType in items.Keys)
                {
                    if (importExportType.Export == exportType)
                    {
                        return items[importExportType];
                    }
                }
            }

            return null;
        }

        private T GetItem<T>(ImportType importType, Dictionary<ImportExportType, T> items) where T : class
        {
            if (items != null)
            {
                foreach (ImportExportType importExportType in items.Keys)
                {
                    if (importExportType.Import == importType)
                    {
                        return items[importExportType];
                    }
                }
            }

            return null;
        }
    }
}
