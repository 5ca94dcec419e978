/*
 * Reads and writes timesheet employees: GetTimesheetEmployees filters by a
 * TimesheetsEmployeeQuery, SetTimesheetEmployees applies a CommandOperation; both take an optional
 * RegisterCompanyDto, null by default.
 */
using ImportTimesheets.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace ImportTimesheets.AppServices.Interfaces
{
    public interface IEmployeeOperations
    {
        IResult<TimesheetsEmployeeCollections> GetTimesheetEmployees(TimesheetsEmployeeQuery query, RegisterCompanyDto registerCompanyDto = null);

        IResult SetTimesheetEmployees(CommandOperation operation, System.Collections.Generic.ICollection<TimesheetsEmployeeDTO> employees, RegisterCompanyDto registerCompanyDto = null);
    }
}
