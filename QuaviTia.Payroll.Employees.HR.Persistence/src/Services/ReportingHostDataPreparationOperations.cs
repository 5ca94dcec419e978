/*
 * Prepares the data needed for the P60 report by calling the external payroll reporting host. It
 * passes the session's database path and the current user's reference. Any exception is caught and
 * reported in the returned result, so callers check Succeeded and Messages instead of handling the
 * exception themselves.
 */
using CalbeTro.Payroll.Business.Reporting;
using CalbeTro.Payroll.Business.Reporting.Calculation;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Persistence;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Persistence.Services
{
    public class ReportingHostDataPreparationOperations : IDataPreparationOperations
    {
        private readonly ISessionSettings _sessionSettings;

        public ReportingHostDataPreparationOperations(ISessionSettings sessionSettings)
        {
            _sessionSettings = sessionSettings;
        }

        public IResult PrepareP60Data(int endOfTaxYear)
        {
            var result = new Result();
            var messages = new List<string>();

            try
            {
                var payrollReportingHost = new PayrollReportingHost();
                payrollReportingHost.SetShowErrorOnce(true);

                // The tax year end passed in is the fifth of April in endOfTaxYear.
                result.Succeeded = payrollReportingHost.PrepareDataForExternalReport(
                    ReportData.P60,
                    _sessionSettings.DatabasePath,
                    _sessionSettings.CurrentUser.Reference,
                    true,
					new DateTime(endOfTaxYear,04,05));
            }
            catch(Exception ex)
            {
                // The exception is not rethrown; only its message is kept for the caller.
                messages.Add(ex.Message);
                result.Succeeded = false;
            }
            

            // On success this list is empty but not null.
            result.Messages = messages;

            return result;
        }
    }
}
