using System;
using System.Threading.Tasks;
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for uploading Payslips
	/// </summary>
	public interface IPayslipsServiceOperations
	{
		/// <summary>
		/// Uploads the historical payslips.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns></returns>
		IResult UploadHistoricalPayslips(UploadDTO dto);

		/// <summary>
		/// Uploads the current payslips.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns></returns>
		IResult UploadCurrentPayslips(UploadDTO dto);

		/// <summary>
		/// Uploads the current P60s.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <param name="TaxYearEndDate">The Tax Yefor the P60s</param>
		/// <returns></returns>
		IResult UploadCurrentP60s(UploadDTO dto, DateTime TaxYearEndDate);

		/// <summary>
		/// Gets the payslips settings.
		/// </summary>
		/// <returns></returns>
		IResult<PayslipSettingDto> GetPayslipsSettings();

		/// <summary>
		/// Gets the payslips settings async.
		/// </summary>
		/// <returns></returns>
		Task<IResult<PayslipSettingDto>> GetPayslipsSettingsAsync();

		/// <summary>
		/// Updates the payslips settings async.
		/// </summary>
		/// <param name="dto">The dto.</param>
		/// <returns></returns>
		Task<IResult> UpdatePayslipsSettingsAsync(PayslipSettingDto dto);

		/// <summary>
		/// Launches the employer portal.
		/// </summary>
		/// <returns></returns>
		IResult LaunchEmployerPortal();
	}
}
