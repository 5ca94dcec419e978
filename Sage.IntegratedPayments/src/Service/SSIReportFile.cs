/*
 * A named, dated SSI report file whose rows are held as an array of ISSIReport.
 */
using System;
using Sage.IntegratedPayments.Service.Model;

namespace Sage.IntegratedPayments.Service
{
    public class SSIReportFile : ISSIReportFile
    {
        public string Name { get; set; }

        public DateTime Date { get; set; }

        public ISSIReport[] ReportRows { get; set; }
    }
}
