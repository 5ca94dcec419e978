/*
 * Design-time reporting operations for UI work without a reporting back end. Only
 * AddAdditionalInformation, ClearAdditionalInfo, ClearSelectedEmployees and PreviewReport return
 * results. Each returns a DesignTimeResult whose validation collection is empty, so it reports
 * success. Every other operation, including email, export, print, PDF, Excel, employee selection
 * and performance logging, throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.ExternalServices.Interfaces;

namespace GDPR.UI.DesignTime
{
    [ExcludeFromCodeCoverage]
    public class DesignTimeReportingOperations : IReportingOperations
    {
        public IResult AddAdditionalInformation(CommandOperation operation, ICollection<AdditionalReportDataDTO> additionalInfo)
        {
            // An explicit empty StubValidationCollection, equivalent to the one the result already
            // creates. Succeeded is true because it holds no entries.
            return new DesignTimeResult {Validation = new StubValidationCollection()};
        }

        public IResult ClearAdditionalInfo(CommandOperation operation)
        {
            // Clearing reports success without holding or changing any state.
            return new DesignTimeResult();
        }

        public IResult ClearSelectedEmployees(CommandOperation operation)
        {
            return new DesignTimeResult();
        }

        /// <summary>
        /// Emailing, both ExportReport overloads and PrintReport throw, so only preview can be
        /// exercised at design time.
        /// </summary>
        public IResult EmailReport(string reportFilePath, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        public IResult ExportReport(string reportFilePath, string outputPath, string headers, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        public IResult ExportReport(string reportFilePath, string outputPath, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The default output file name and path are not available, so GetDefaultOutputFileName and
        /// GetDefaultOutputFilePath throw.
        /// </summary>
        public IResult<string> GetDefaultOutputFileName(string rootName)
        {
            throw new NotImplementedException();
        }

        public IResult<string> GetDefaultOutputFilePath()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reports success without showing any window; the parent window and caption are not passed
        /// anywhere.
        /// </summary>
        public IResult PreviewReport(string reportFilePath, DateTime runDate, IWin32Window parentWindow, string previewCaption)
        {
            return new DesignTimeResult();
        }

        public IResult PrintReport(string reportFilePath, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Registering the reporting service throws.
        /// </summary>
        public IResult Register()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Selecting employees throws even though clearing the selection succeeds.
        /// </summary>
        public IResult SelectEmployees(CommandOperation operation, params int[] employeeReferences)
        {
            throw new NotImplementedException();
        }

	    /// <summary>
	    /// PDF output, error reset, external report preparation, performance logging and
	    /// SendReportToExcel all throw.
	    /// </summary>
	    public IResult PdfReport(string reportFilePath, string outputPath, DateTime runDate)
	    {
		    throw new NotImplementedException();
	    }

	    public IResult ResetReportingErrors()
	    {
		    throw new NotImplementedException();
	    }

	    public IResult PrepareDataForExternalReport(ReportData reportData, DateTime runDate)
	    {
		    throw new NotImplementedException();
	    }

	    public IResult StartPerformanceLogging()
	    {
		    throw new NotImplementedException();
	    }

	    public IResult<bool> EndPerformanceLogging(PerformanceMetrics metrics)
	    {
		    throw new NotImplementedException();
	    }

		public IResult SendReportToExcel(string reportFilePath, DateTime runDate)
	    {
		    throw new NotImplementedException();
	    }
	}
}
