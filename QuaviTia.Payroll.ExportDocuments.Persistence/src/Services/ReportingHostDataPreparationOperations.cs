/*
 * Asks PayrollReportingHost to prepare P60 data for the session's database and current user. Every
 * outcome, including a thrown exception, comes back as an IResult with a success flag and
 * messages.
 */
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.Interfaces;
using CalbeTro.Payroll.Business.Reporting;
using System;
using System.Collections.Generic;
using CalbeTro.Payroll.Business.Reporting.Calculation;

namespace QuaviTia.Payroll.ExportDocuments.Persistence.Services
{
    public class ReportingHostDataPreparationOperations: IDataPreparationOperations
    {
        private readonly ISessionSettings _sessionSettings;
        
        public ReportingHostDataPreparationOperations(ISessionSettings sessionSettings) => _sessionSettings = sessionSettings;

        public IResult PrepareP60Data(int endOfTaxYear)
        {
            var result = new Result();
            var messages = new List<string>();

            try
            {
                var payrollReportingHost = new PayrollReportingHost();
                // Configures the host object, which is created fresh on each call.
                payrollReportingHost.SetShowErrorOnce(true);

                // The tax year end date is built as day 5 of month 4 of endOfTaxYear. If the year
                // is outside the range DateTime accepts, the constructor throws, and the catch
                // reports that as a failure.
                result.Succeeded = payrollReportingHost.PrepareDataForExternalReport(
                    ReportData.P60,
                    _sessionSettings.DatabasePath,
                    _sessionSettings.CurrentUser.Reference,
                    true, new DateTime(endOfTaxYear, 4, 5));
            }
            catch (Exception exception)
            {
                // Only the exception message is kept. On success the message list stays empty.
                messages.Add(exception.Message);
                result.Succeeded = false;
            }

            result.Messages = messages;

            return result;
        }
    }
}
