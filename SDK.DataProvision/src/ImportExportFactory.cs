/*
 * Hands out import and export handlers by a pair of keys, an import or export type and a file
 * type, from two tables that a subclass fills once during construction. Each Create call first
 * checks that the pair is registered and throws if it is not. An export is also checked against
 * the generic data types the caller asks for.
 */
using SDK.DataProvision.Interfaces;

namespace SDK.DataProvision
{
    /// <summary>
    /// Base factory: a subclass registers one import or export object per import/export type and
    /// file type, and the factory hands those out. Registration runs once, when the factory is made.
    /// </summary>
    public abstract class ImportExportFactory : IImportExportFactory
    {
        private readonly DoubleKeyedDictionary<ExportType, FileType, IExport> _exports = new DoubleKeyedDictionary<ExportType, FileType, IExport>();
        private readonly DoubleKeyedDictionary<ImportType, FileType, IImport> _imports = new DoubleKeyedDictionary<ImportType, FileType, IImport>();

        protected ImportExportFactory()
        {
            // The subclass overrides run here, from the base constructor, before any constructor
            // body of the subclass. Fields that the subclass sets in its own constructor are still
            // unset while registering.
            RegisterExports(_exports);
            RegisterImports(_imports);
        }

        protected abstract void RegisterExports(DoubleKeyedDictionary<ExportType, FileType, IExport> exports);

        protected abstract void RegisterImports(DoubleKeyedDictionary<ImportType, FileType, IImport> imports);

        public IExport<THeaderFooter, TRecordData, TFile> CreateExport<THeaderFooter, TRecordData, TFile>(ExportType type, FileType fileType, IProvider provider)
            where THeaderFooter : new()
            where TFile : class, IFileData<THeaderFooter, TRecordData>
        {
            if (!_exports.ContainsKeys(type, fileType))
                throw new UnsupportedExportTypeException($"The export type {type} is not supported for {fileType} files.");

            // The `as` cast yields null when the registered object is not an IExport with exactly
            // these three type arguments. That null then raises the second exception instead of a
            // cast failure.
            var export = _exports[type, fileType] as IExport<THeaderFooter, TRecordData, TFile>;
            if (export == null)
                throw new InvalidExportDataTypeException($"The export registered for {type} does not take {typeof(TFile).Name} data.");

            return export;
        }

        public IImport CreateImport(ImportType type, FileType fileType, IProvider provider)
        {
            if (!_imports.ContainsKeys(type, fileType))
                throw new UnsupportedImportTypeException($"The import type {type} is not supported for {fileType} files.");

            // The registered object itself is returned, so every caller asking for the same pair
            // gets the same instance.
            return _imports[type, fileType];
        }
    }
}
