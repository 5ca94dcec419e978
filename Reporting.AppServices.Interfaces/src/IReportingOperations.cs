/*
 * Declares the reporting operations, each reporting its outcome through IResult, and three of them
 * also returning a string or bool value. Calls that take a CommandOperation set or clear the
 * employee selection and the additional report information. Report file paths are rendered against
 * a run date for preview, print, email, export, PDF or Excel output. Performance logging has
 * separate start and end calls, and the end call takes the metrics.
 */
using SDK.API.Interfaces;
using SDK.ExternalServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Reporting.AppServices.Interfaces
{
	[Description("Reporting Operations")]
	public interface IReportingOperations
	{
		IResult ClearSelectedEmployees(CommandOperation operation);
		/// <summary>
		/// Because of params, callers may pass any number of references, including none.
		/// </summary>
		IResult SelectEmployees(CommandOperation operation, params int[] employeeReferences);
		IResult AddAdditionalInformation(CommandOperation operation, ICollection<AdditionalReportDataDTO> additionalInfo );
		IResult ClearAdditionalInfo(CommandOperation operation);
		IResult Register();
		/// <summary>
		/// Only the preview call takes a Windows Forms parent window and a caption.
		/// </summary>
		IResult PreviewReport(string reportFilePath, DateTime runDate, IWin32Window parentWindow, string previewCaption);
		IResult PrintReport(string reportFilePath, DateTime runDate);
		IResult EmailReport(string reportFilePath, DateTime runDate);
		IResult ExportReport(string reportFilePath, string outputPath, DateTime runDate);
		/// <summary>
		/// This overload adds a headers string that the other ExportReport overload lacks.
		/// </summary>
		IResult ExportReport(string reportFilePath, string outputPath, string headers, DateTime runDate);
		IResult PdfReport(string reportFilePath, string outputPath, DateTime runDate);
		IResult SendReportToExcel(string reportFilePath, DateTime runDate);
		IResult PrepareDataForExternalReport(ReportData dataToPrepare, DateTime runDate);
		IResult<string> GetDefaultOutputFileName(string rootName);
		IResult<string> GetDefaultOutputFilePath();
		IResult ResetReportingErrors();
		IResult StartPerformanceLogging();
		IResult<bool> EndPerformanceLogging(PerformanceMetrics metrics);
	}
}
