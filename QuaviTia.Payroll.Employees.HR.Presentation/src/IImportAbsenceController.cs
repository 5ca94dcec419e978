/*
 * Contract for the absence import cache. It counts and lists cached absences synchronously and
 * fetches absences from the service into the cache, filtered by status and a created-date window.
 * It also changes absence status in the service, deletes absences from the cache and imports them
 * into payroll; the list-returning async methods hand back CacheEmployeeAbsenceDto lists.
 */
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Presentation;

public interface IImportAbsenceController : IBaseController
{
    IResult<int> Count();
    IResult<IList<CombinedEmployeeAbsenceDto>> Get();

    Task<IResult<IList<CacheEmployeeAbsenceDto>>> UpdateAbsenceStatusInServiceAsync(string authenticationToken
        , IList<CacheEmployeeAbsenceDto> cacheAbsences, EmployeeAbsenceStatus status);

    Task<IResult> GetAndCacheEmployeeAbsencesFromServiceAsync(string authenticationToken
        , List<EmployeeAbsenceStatus> employeeAbsenceStatuses, DateTime createdStartDate, DateTime createdEndDate);

    Task<IResult<IList<CacheEmployeeAbsenceDto>>> DeleteAbsencesFromCacheAsync(IList<CacheEmployeeAbsenceDto> absences);

    Task<IResult<IList<CacheEmployeeAbsenceDto>>> ImportAbsencesToPayrollAsync(IList<CacheEmployeeAbsenceDto> cacheAbsencesToImport);
}
