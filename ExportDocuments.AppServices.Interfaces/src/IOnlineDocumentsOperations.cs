using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.DTOs.OnlineDocuments;
using SDK.API.Interfaces;
using SDK.AppServices;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for Online Documents
	/// </summary>
	public interface IOnlineDocumentsOperations
	{
		/// <summary>
		/// Gets the employee document details.
		/// </summary>
		/// <param name="employeeReference">The employee reference.</param>
		/// <param name="employeeFiles">The employee files.</param>
		/// <returns></returns>
		IResult<IList<OnlineDocumentsSummaryDTO>> GetEmployeeDocumentDetails(
			int employeeReference, string[] employeeFiles);

		/// <summary>
		/// Gets the employee document details.
		/// </summary>
		/// <param name="employeesReferences">The employees references.</param>
		/// <returns></returns>
		IResult<IList<OnlineDocumentsSummaryDTO>> GetEmployeeDocumentDetails(
			Dictionary<int,string[]> employeesReferences);

		/// <summary>
		/// Validates the company documents.
		/// </summary>
		/// <param name="selectedFiles">The selected files.</param>
		/// <returns></returns>
		IResult<IList<OnlineDocumentsSummaryDTO>> ValidateCompanyDocuments(List<string> selectedFiles);

		/// <summary>
		/// Registers the company for online documents.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns></returns>
		IResult RegisterCompanyForOnlineDocuments(RegisterCompanyDto dto);

		/// <summary>
		/// Uploads the employee documents.
		/// </summary>
		/// <param name="dtos">The dto.</param>
		/// <param name="ct">The ct.</param>
		/// <returns></returns>
		Task<Result<ICollection<OnlineDocumentsSummaryDTO>>> UploadEmployeeDocumentAsync(ICollection<OnlineDocumentsSummaryDTO> dtos, CancellationToken ct);

		/// <summary>
		/// Uploads the employee documents.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns><see cref="OnlineDocumentsSummaryDTO"/> object</returns>
		Task<Result<OnlineDocumentsSummaryDTO>> UploadCompanyDocumentAsync(OnlineDocumentsSummaryDTO dto);

		/// <summary>
		/// Gets the Online Documents setting.
		/// </summary>
		/// <value>
		/// The Online Documents setting.
		/// </value>
		IResult<OnlineDocumentsSettingsDTO> GetOnlineDocumentSettings();
	}
}
