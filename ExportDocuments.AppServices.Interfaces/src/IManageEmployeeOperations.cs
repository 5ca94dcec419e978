using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using System;
using System.Collections.Generic;

namespace ExportDocuments.AppServices.Interfaces
{
	/// <summary>
	/// Operations for managing employees for Online Reports
	/// </summary>
	public interface IManageEmployeeOperations
	{
		/// <summary>
		/// Gets the online reports employees.
		/// </summary>
		/// <param name="reference">The reference.</param>
		/// <param name="usePersonalEmailIfNoOnlinePayslipEmail"></param>
		/// <returns></returns>
		IResult<ICollection<OnlineReportsEmployeeDTO>> GetOnlineReportsEmployees(int[] reference, bool usePersonalEmailIfNoOnlinePayslipEmail = false);

		/// <summary>
		/// Gets the online reports employees then updates the email addresses in the dto with the specified format.
		/// </summary>
		/// <param name="reference">The references.</param>
		/// <param name="EmailFormat">The format.</param>
		/// <param name="Override"></param>
		/// <returns></returns>
		IResult<ICollection<OnlineReportsEmployeeDTO>> GetOnlineReportsEmployees(int[] reference, string EmailFormat, bool Override);

		/// <summary>
		/// Gets the online reports employees.
		/// </summary>
		/// <param name="reference">The reference.</param>
		/// <param name="TaxYearEndDate">P60 related</param>
		/// <returns></returns>
		IResult<ICollection<OnlineReportsEmployeeDTO>> GetOnlineP60Employees(int[] reference, DateTime TaxYearEndDate);

		/// <summary>
		/// Gets the payslips email format specifiers.
		/// </summary>
		/// <returns></returns>
		IResult<ICollection<OnlineReportsEmailFormatSpecifiersDTO>> GetPayslipsEmailFormatSpecifiers();

		/// <summary>
		/// Updates the online reports employees.
		/// </summary>
		/// <param name="operation">The command operation.</param>
		/// <param name="employees">The employees to update.</param>
		/// <returns></returns>
		IResult UpdateOnlineReportsEmployees(CommandOperation operation,
			ICollection<OnlineReportsEmployeeDTO> employees);

		/// <summary>
		/// Gets the summary payslip figures for the employees.
		/// </summary>
		/// <param name="employees">The employees.</param>
		/// <returns></returns>
		IResult<ICollection<PayslipSummaryDTO>> GetPayslipSummaryFigures(int[] employees);

		/// <summary>
		/// Updates the payslips email format in the dto using the format specified (including employee email address) and populates any missing online payslip email addresses. 
		/// </summary>
		/// <param name="employees">The employees.</param>
		/// <param name="emailFormat">The email format to apply.</param>
		/// <param name="replace">if set to <c>true</c> replace any existing email address.</param>
		ICollection<OnlineReportsEmployeeDTO>
			UpdateOnlineReportsEmployeeEmailAddresses(ICollection<OnlineReportsEmployeeDTO> employees,
                                            string emailFormat, bool replace);

		/// <summary>
		/// Updates the Online Reports Payslips email format in the dto using the format specified (including employee email address) and populates any missing online payslip email addresses. 
		/// </summary>
		/// <param name="employees">The employees.</param>
		/// <param name="emailFormat">The email format to apply.</param>
		/// <param name="replace">if specified, the replace existing email address.</param>
		ICollection<EmailEmployeeDTO>
			UpdateEmployeeEmailAddresses(ICollection<EmailEmployeeDTO> employees,
                                            string emailFormat, bool replace);
	}
}
