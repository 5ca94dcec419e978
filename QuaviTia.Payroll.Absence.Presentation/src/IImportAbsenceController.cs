/*
 * Declares the import contract: fetch absences of chosen statuses from a service into a cache,
 * read cached entries combined with payroll data, send a status change back, delete cached
 * entries, or import them into payroll.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using QuaviTia.Payroll.Absence.Application.Types;
using QuaviTia.Payroll.Absence.Presentation.Dto;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Absence.Presentation
{
	public interface IImportAbsenceController : IBaseController
	{
		IResult<int> Count();
		/// <summary>
		/// Both created-date bounds default to null when omitted.
		/// </summary>
		Task<IResult> GetAndCacheEmployeeAbsencesFromServiceAsync(string authenticationToken, IList<EmployeeAbsenceStatus> employeeAbsenceStatuses, DateTime? createdStartDate = null, DateTime? createdEndDate = null);
		/// <summary>
		/// Count and Get return directly, with no Task.
		/// </summary>
		IResult<IList<CombinedEmployeeAbsenceDto>> Get();
		/// <summary>
		/// Only this method and the fetch above take an authentication token.
		/// </summary>
		Task<IResult<IList<CacheEmployeeAbsenceDto>>> UpdateAbsenceStatusInServiceAsync(string authenticationToken, IList<CacheEmployeeAbsenceDto> cacheAbsences, EmployeeAbsenceStatus status);
		Task<IResult<IList<CacheEmployeeAbsenceDto>>> DeleteAbsencesFromCacheAsync(IList<CacheEmployeeAbsenceDto> absences);
		Task<IResult<IList<CacheEmployeeAbsenceDto>>> ImportAbsencesToPayrollAsync(IList<CacheEmployeeAbsenceDto> cacheAbsencesToImport);
	}
}
