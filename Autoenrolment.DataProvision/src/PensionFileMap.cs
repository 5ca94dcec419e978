/*
 * Base for pension CSV maps. Each CSV map hook is overridden to forward to a Do method, so
 * subclasses must supply the column map and the read-error handling, while custom initialisation
 * is optional and does nothing by default.
 */
using Autoenrolment.DataProvision.Interfaces;
using SDK.DataProvision;
using SDK.DataProvision.CSV;
using System.IO;

namespace Autoenrolment.DataProvision
{

    public abstract class PensionFileMap : CSVFileMap<PensionHeaderFooterRecord, PensionDataRecord>
    {
        protected override void CreateMap()
        {
            DoCreateMap();
        }

        public override void CustomInit(PensionHeaderFooterRecord data)
        {
            DoCustomInitialisation(data);
        }

        public override void HandleReadException(ReadException ex)
        {
            if (ex != null)
            {
                // Only the file name is logged, not its full path, together with the row index and
                // the comma-joined raw values; the subclass handler below runs even when ex is
                // null.
                Logger.Log(ex, string.Format("File {0} : Row index {1} : Values {2}", new FileInfo(ex.FilePath).Name, ex.RowIndex, string.Join(",", ex.Record)));
            }

            DoHandleReadException(ex);
        }

        protected virtual void DoCustomInitialisation(PensionHeaderFooterRecord data)
        {
        }

        protected abstract void DoCreateMap();
        protected abstract void DoHandleReadException(ReadException ex);
    }
}
