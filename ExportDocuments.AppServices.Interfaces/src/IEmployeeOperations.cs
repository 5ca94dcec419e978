using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations to handle employee conversion
	/// </summary>
	public interface IEmployeeOperations
	{
		/// <summary>
		/// Inserts the or update employees.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns></returns>
		IResult InsertOrUpdateEmployees(
			InsertOrUpdateEmployeesDto dto);

		/// <summary>
		/// Gets the service employees.
		/// </summary>
		/// <param name="essService"></param>
		/// <returns></returns>
		IResult<IList<ServiceEmployeesDto>> GetServiceEmployees(EssServices essService);

		/// <summary>
		/// Removes the service employees.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns></returns>
		IResult RemoveServiceEmployees(RemoveServiceEmployeesDto dto);

		/// <summary>
		/// Deletes the ESS employees.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns></returns>
		IResult DeleteEmployees(DeleteEmployeesRequestDto dto);
	}
}
