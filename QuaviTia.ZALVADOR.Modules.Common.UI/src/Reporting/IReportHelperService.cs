/*
 * Declares output operations for a named report over a sequence of items of any type, each with an
 * optional process date: print, email, export, preview, and PDF, which alone also takes an output
 * path.
 */
namespace Common.UI.Reporting
{
    using System;
    using System.Collections.Generic;

    public interface IReportHelperService
    {
        void DoPrint<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems);

        void DoEmail<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems);

        void DoExport<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems);

        void DoPdf<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems, string outputPath);

        void DoPreview<TPrintWrapper>(DateTime? processDate, string reportName, IEnumerable<TPrintWrapper> reportItems);
    }
}
