/*
 * Fetches employees' timesheets for a query, and imports timesheet payments by applying a
 * CommandOperation to an ImportTimesheetsDTO.
 */
namespace ImportTimesheets.AppServices.Interfaces
{
    using ImportTimesheets.AppServices.Interfaces.DTOs;
    using SDK.API.Interfaces;

    public interface IImportTimesheetOperations
    {
        IResult<EmployeeTimesheetsResults> GetTimesheetsForEmployees(EmployeeTimesheetQuery query);

        IResult ImportTimesheetsForEmployees(CommandOperation operation, ImportTimesheetsDTO dataToImport);
    }
}
