/*
 * Provides the reporting operations object that DesignTimeAppServiceReporting creates once and
 * returns from its ReportingOperations property. Every member throws NotImplementedException
 * without reading its arguments, so design-time code can hold a value of type IReportingOperations
 * but cannot run any reporting operation through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.ExternalServices.Interfaces;

namespace AECommon.DesignTime
{
    public class DesignTimeReportingOperations : IReportingOperations
    {
        

        /// <summary>
        /// Operations that take a CommandOperation throw before that argument is examined, so no
        /// command context is recorded or changed.
        /// </summary>
        public IResult AddAdditionalInformation(CommandOperation operation, ICollection<AdditionalReportDataDTO> additionalInfo)
        {
            throw new NotImplementedException();
        }

        public IResult ClearAdditionalInfo(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public IResult ClearSelectedEmployees(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public IResult EmailReport(string reportFilePath, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The two ExportReport overloads differ only by the headers string, and both throw.
        /// </summary>
        public IResult ExportReport(string reportFilePath, string outputPath, string headers, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        public IResult ExportReport(string reportFilePath, string outputPath, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        public IResult<string> GetDefaultOutputFileName(string rootName)
        {
            throw new NotImplementedException();
        }

        public IResult<string> GetDefaultOutputFilePath()
        {
            throw new NotImplementedException();
        }

        public IResult PreviewReport(string reportFilePath, DateTime runDate, IWin32Window parentWindow, string previewCaption)
        {
            throw new NotImplementedException();
        }

        public IResult PrintReport(string reportFilePath, DateTime runDate)
        {
            throw new NotImplementedException();
        }

        public IResult Register()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// employeeReferences is a params array, so callers may pass no references, one, or many;
        /// the call throws in every case.
        /// </summary>
        public IResult SelectEmployees(CommandOperation operation, params int[] employeeReferences)
        {
            throw new NotImplementedException();
        }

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

        /// <summary>
        /// Returns IResult&lt;bool&gt;, unlike StartPerformanceLogging's plain IResult, but both
        /// throw, so no logging session is ever started or ended here.
        /// </summary>
        public IResult<bool> EndPerformanceLogging(PerformanceMetrics metrics)
        {
            throw new NotImplementedException();
        }

        public IResult SendReportToExcel(string s, DateTime d)
        {
            throw new NotImplementedException();
        }
    }
}
