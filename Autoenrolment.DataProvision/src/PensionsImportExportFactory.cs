/*
 * Fills the base factory's lookup tables. Export type and file type select a pension CSV exporter,
 * and import type and file type select a pension CSV importer. Only the CSV file type is
 * registered.
 */
using SDK.DataProvision;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public class PensionsImportExportFactory : ImportExportFactory
    {
        protected override void RegisterExports(DoubleKeyedDictionary<ExportType, FileType, IExport> exports)
        {
            // Each entry is a separate exporter instance set up for its own export type.
            exports[ExportType.Failed, FileType.CSV] = new PensionCSVExport(ExportType.Failed);
            exports[ExportType.Reconcile, FileType.CSV] = new PensionCSVExport(ExportType.Reconcile);
            exports[ExportType.Success, FileType.CSV] = new PensionCSVExport(ExportType.Success);
            // The auto-enrolment provider files (Autoenrolment.DomainServices' export and import
            // services).
            exports[ExportType.PensionEnrolments, FileType.CSV] = new PensionCSVExport(ExportType.PensionEnrolments);
            exports[ExportType.PensionContributions, FileType.CSV] = new PensionCSVExport(ExportType.PensionContributions);
        }

        protected override void RegisterImports(DoubleKeyedDictionary<ImportType, FileType, IImport> imports)
        {
            // Every import uses PensionCSVImport, differing only in the ImportType passed to it.
            imports[ImportType.Payroll, FileType.CSV] = new PensionCSVImport(ImportType.Payroll);
			imports[ImportType.PreValidation, FileType.CSV] = new PensionCSVImport(ImportType.PreValidation); 
            imports[ImportType.PensionOptOuts, FileType.CSV] = new PensionCSVImport(ImportType.PensionOptOuts);
		}
    }
}
