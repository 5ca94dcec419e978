/*
 * Binds the generic CSV export base to the pension header/footer, data-row and file-data types,
 * and passes the export type straight through.
 */
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision.CSV;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision
{
    public class PensionCSVExport : CSVExport<PensionHeaderFooterRecord, PensionDataRecord, PensionFileData>
    {
        public PensionCSVExport(ExportType exportType) :
            base(exportType)
        {
        }
    }
}
