/*
 * App service grouping the employee, setup, import and status operations, with account and serial
 * numbers settable on it; its Description attribute names it "ImportTimesheetsAppService".
 */
using ExportDocuments.AppServices.Interfaces;
using SDK.API.Interfaces;
using System.ComponentModel;

namespace ImportTimesheets.AppServices.Interfaces
{
    [Description("ImportTimesheetsAppService")]
    public interface IImportTimesheetsAppService : IAppService
    {
        IEmployeeOperations EmployeeOperations { get; }

        ISetupOperations SetupOperations { get; }

        IImportTimesheetOperations ImportTimesheetOperations { get; }

        IStatusOperations StatusOperations { get; }

        string AccountNumber { get; set; }

        string SerialNumber { get; set; }
    }
}
