using System.Collections.Generic;
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for the ESS (Employee and Employer Self Service)
	/// </summary>
	public interface IStatusOperations
	{
		/// <summary>
		/// Registers the online company.
		/// </summary>
		/// <param name="value">The register.</param>
		/// <returns></returns>
		IResult RegisterCompany(RegisterCompanyDto value);

		/// <summary>
		/// Updates the online company.
		/// </summary>
		/// <returns></returns>
		IResult UpdateCompany();

		/// <summary>
		/// Updates the online company.
		/// </summary>
		/// <returns></returns>
		System.Threading.Tasks.Task<IResult> UpdateCompanyAsync();

		/// <summary>
		/// Registers the service.
		/// </summary>
		/// <param name="service">The service.</param>
		/// <param name="suppressEmail">if set to ** true ** if an email should NOT be sent.</param>
		/// <param name="bearerToken">The bearer token.</param>
		/// <returns></returns>
		IResult RegisterService(EssServices service, bool suppressEmail, string bearerToken = null);

		/// <summary>
		/// Registers the service.
		/// </summary>
		/// <param name="services">The services.</param>
		/// <param name="suppressEmail">if set to ** true ** if an email should NOT be sent.</param>
		/// <returns></returns>
		IResult RegisterServices(ICollection<EssServices> services, bool suppressEmail);

		/// <summary>
		/// Registers the company and service.
		/// </summary>
		/// <param name="service">The service.</param>
		/// <param name="registerCompanyDto">The register company dto.</param>
		/// <returns></returns>
		System.Threading.Tasks.Task<IValidationCollection> RegisterCompanyAndService(
			EssServices service, RegisterCompanyDto registerCompanyDto);

		/// <summary>
		/// Registers the company and service.
		/// </summary>
		/// <param name="services">The services.</param>
		/// <param name="registerCompanyDto">The register company dto.</param>
		/// <returns></returns>
		System.Threading.Tasks.Task<IValidationCollection> RegisterCompanyAndService(
			List<EssServices> services, RegisterCompanyDto registerCompanyDto);

		/// <summary>
		/// Checks whether a ESS company record exists in the ESS cloud
		/// </summary>
		/// <returns></returns>
		IResult<bool> DoesEssCompanyExist();

		/// <summary>
		/// Gets the ESS company details.
		/// </summary>
		/// <returns></returns>
		IResult<EssCompany> GetEssCompanyDetails();
	}
}
