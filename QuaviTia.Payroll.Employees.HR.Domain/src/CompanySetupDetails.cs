/*
 * Records a company's HR setup status and a yes/no flag for each of four online features:
 * timesheets, starters, documents and reports.
 */
namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class CompanySetupDetails
    {
        public int Id { get; set; }
        public System.Guid Uuid { get; set; }
        public HRSetupStatus HrSetupStatus { get; set; }
        public bool OnlineTimesheetsSetup { get; set; }
        public bool OnlineStartersSetup { get; set; }
        public bool OnlineDocumentsSetup { get; set; }
        public bool OnlineReportsSetup { get; set; }
    }
}
