using ExportDocuments.AppServices.Interfaces.DTOs;
using ExportDocuments.AppServices.Interfaces.DTOs.OnlineDocuments;
using ExportDocuments.AppServices.Interfaces.Enums;
using SDK.API.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for the cake service framework controller
	/// </summary>
	public interface ICakeServiceOperations
	{
		/// <summary>
		/// Logs in with CloudId.
		/// </summary>
		/// <param name="window">The main window</param>
		/// <returns>A status string</returns>
		Task<IResult<string>> IsLoggedInWithCloudId(Window window);

		/// <summary>
		/// Logs in with CloudId.
		/// </summary>
		/// <returns>A status string</returns>
		IResult<string> LogInWithCloudId();

		/// <summary>
		/// Launches the employer portal.
		/// </summary>
		/// <returns></returns>
		IResult LaunchEmployerPortal();

		/// <summary>
		/// Gets all cake users.
		/// </summary>
		/// <returns></returns>
		IResult<List<OnlineServicesAccessRightsDTO>> GetCakeUsers();

		/// <summary>
		/// Adds the cake users.
		/// </summary>
		/// <param name="emailAddresses">The email addresses.</param>
		/// <returns></returns>
		IResult<List<string>> AddCakeUsers(List<string> emailAddresses);

		/// <summary>
		/// Deletes the cake users.
		/// </summary>
		/// <param name="emailAddresses">The email addresses.</param>
		/// <returns></returns>
		IResult<List<string>> DeleteCakeUsers(List<string> emailAddresses);

		/// <summary>
		/// Registers the cake company.
		/// </summary>
		/// <param name="operation">The command operation.</param>
		/// <param name="value">The register company DTO.</param>
		/// <returns></returns>
		IResult RegisterCakeCompany(CommandOperation operation, RegisterCompanyDto value);

		/// <summary>
		/// Logouts from CloudId.
		/// </summary>
		/// <returns></returns>
		Task<IResult> LogoutFromCloudId();

		/// <summary>
		/// Updates the status.
		/// </summary>
		/// <param name="operation">The command operation.</param>
		/// <returns></returns>
		IResult<CakeSetupStatus> UpdateStatus(CommandOperation operation = CommandOperation.Default);

		/// <summary>
		/// Gets the current CloudId Email.
		/// </summary>
		/// <returns></returns>
		Task<IResult<string>> GetCurrentUserEmail();
	}
}
