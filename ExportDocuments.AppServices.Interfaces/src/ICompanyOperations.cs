using System;
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for Online Company
	/// </summary>
	public interface ICompanyOperations
	{
		/// <summary>
		/// Gets the company details.
		/// </summary>
		/// <param name="operation">The command operation.</param>
		/// <returns></returns>
		IResult<CompanyDTO> GetCompanyDetails(CommandOperation operation = CommandOperation.Default);

		/// <summary>
		/// Sets the Online reports setup.
		/// </summary>
		/// <param name="isSetup">The is setup.</param>
		/// <param name="operation">The command operation.</param>
		/// <returns></returns>
		IResult SetOnlineReportsSetup(bool isSetup, CommandOperation operation = CommandOperation.Default);

		/// <summary>
		/// Gets the tax year start date.
		/// </summary>
		/// <param name="operation">The command operation.</param>
		/// <returns></returns>
		IResult<DateTime?> GetTaxYearStartDate(CommandOperation operation = CommandOperation.Default);

		/// <summary>
		/// Sets the Online Documents setup.
		/// </summary>
		/// <param name="isSetup">The is setup.</param>
		/// <param name="operation">The command operation.</param>
		/// <returns></returns>
		IResult SetOnlineDocumentsSetup(bool isSetup, CommandOperation operation = CommandOperation.Default);

		/// <summary>
		/// Sets the Online TimeSheets setup.
		/// </summary>
		/// <param name="isSetup">The is setup.</param>
		/// <param name="operation">The command operation.</param>
		/// <returns></returns>
		IResult SetOnlineTimeSheetsSetup(bool isSetup, CommandOperation operation = CommandOperation.Default);

		/// <summary>
		/// Sets the Online Started setup.
		/// </summary>
		/// <param name="isSetup">The is setup.</param>
		/// <param name="operation">The command operation.</param>
		/// <returns></returns>
		IResult SetOnlineStartersSetup(bool isSetup, CommandOperation operation = CommandOperation.Default);
	}
}
