/*
 * Binds the generic file data shape to the pension header/footer and data records.
 */
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.DataProvision.Interfaces
{
    public class PensionFileData : FileData<PensionHeaderFooterRecord, PensionDataRecord> { }
}
