/*
 * Records a company's HR setup status and four on/off flags for online timesheets, starters,
 * documents and reports, keyed by an integer Id and a Guid Uuid.
 */
namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    using System;

    /// <summary>
    /// CompanySetupDetails.
    /// </summary>
    public class CompanySetupDetails
    {
        public HRSetupStatus HrSetupStatus { get; set; }


        public bool OnlineTimesheetsSetup { get; set; }


        public bool OnlineStartersSetup { get; set; }


        public bool OnlineDocumentsSetup { get; set; }


        public bool OnlineReportsSetup { get; set; }

        public int Id { get; set; }

        public Guid Uuid { get; set; }
    }
}
