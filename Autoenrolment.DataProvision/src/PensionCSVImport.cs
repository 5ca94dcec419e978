using SDK.DataProvision.Interfaces;
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision.CSV;

namespace Autoenrolment.DataProvision
{
    /// <summary>
    /// Handles import file data (assumes CSV format).
    /// Note: header & detail data identical, so just inherit from CSVImport.
    /// </summary>
    public class PensionCSVImport : CSVImport<PensionHeaderFooterRecord, PensionDataRecord, PensionFileData>
    {
        /// <summary>
        /// Importer for one import type; the registrations bind a separate instance to each type.
        /// </summary>
        public PensionCSVImport(ImportType importType) : base(importType)
        {
        }
    }
}
