/*
 * Loads P60 records for a tax year, user, company and set of employee references, then stamps each
 * with the external tax year id and the requested status before returning them. Handle first
 * checks the request and that EndOfTaxYear lies between 1900 and 2100, then reads the records from
 * the repository. When any are found, GetTaxYearId resolves the id for the latest YearStart among
 * them from the tax years returned by the web operations. It uses CheckTaxYearSupported to reject
 * a start year beyond the newest one offered, and any failure there stops the handler and returns
 * its messages. Exceptions are reported in the response, preferring the inner exception message.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using QuaviTia.Payroll.Application.Common;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.ExportDocuments.Domain.Interfaces;
using QuaviTia.Payroll.ExportDocuments.Domain.Model;
using QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.ExportDocuments.Application.Handlers
{
    public class GetP60UploadDataHandler : IRequestHandler<GetP60UploadDataRequest, GetP60UploadDataResponse>
    {
        private readonly IP60Repository _p60sRepository;
        private readonly IExportDocumentsOperations _exportDocumentsOperations;
        private readonly ILogger _logger;

        public GetP60UploadDataHandler(IP60Repository p60sRepository,
            IExportDocumentsOperations exportDocumentsOperations, ISessionSettings sessionSettings, ILogger logger)
        {
            _p60sRepository = p60sRepository;
            _exportDocumentsOperations = exportDocumentsOperations;
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        public async Task<GetP60UploadDataResponse> Handle(GetP60UploadDataRequest request, CancellationToken cancellationToken)
        {
            if (request == null)
            {
                _logger.LogWarning("GetP60UploadDataHandler: Request must not be null.");
                return BaseResponse.Fail<GetP60UploadDataResponse>("Request must not be null.");
            }

            if (request.EndOfTaxYear < 1900 || request.EndOfTaxYear > 2100)
            {
                _logger.LogWarning("GetP60UploadDataHandler: Invalid EndOfTaxYear provided. It must be between 1900 and 2100.");
                return BaseResponse.Fail<GetP60UploadDataResponse>("Invalid EndOfTaxYear provided. It must be between 1900 and 2100.");
            }

            var response = new GetP60UploadDataResponse();
            try
            {
                var p60s = await _p60sRepository.GetByEmployeeReferencesAsync(request.EndOfTaxYear, request.UserReference, request.CompanyId, request.EmployeeReferences);

                // Materialised once so that Any, Max and the loop below do not re-run the
                // repository query; an empty list skips the tax year lookup and still succeeds
                // with no P60s.
                var p60sList = p60s.ToList();

                if (p60sList.Any())
                {
                    // All records share one id taken from the highest YearStart: with records
                    // starting 2022 and 2023, the id for 2023 is used for every record.
                    var result = await GetTaxYearId(p60sList.Max(x => x.YearStart), request.AuthenticationToken);

                    if (!result.Succeeded || string.IsNullOrEmpty(result.Data))
                    {
                        response.Succeeded = false;
                        response.Messages?.AddRange(result.Messages);

                        return response;
                    }

                    foreach (var p60 in p60sList)
                    {
                        p60.TaxYearId = result.Data;
                        p60.Status = request.P60Status;
                    }
                }

                response.P60s = p60sList;
                response.Succeeded = true;
            }
            catch (Exception e)
            {
                response.Succeeded = false;
                response.Messages?.Add(e.InnerException?.Message ?? e.Message);
            }

            return response;
        }

        private async Task<IResult<string>> GetTaxYearId(short? taxYearStart, string token)
        {
            // Accepted starts are 1901 to 2100; 1900 itself and a null YearStart fail here.
            if (taxYearStart is null or <= 1900 or > 2100)
                return Result.Fail<string>("Invalid tax year start.");

            var essTaxYears = await _exportDocumentsOperations.GetTaxYearsAsync(token);

            if (essTaxYears?.Succeeded == false || essTaxYears?.Data == null)
            {
                return Result.Fail<string>(essTaxYears?.Messages, null);
            }

            if (essTaxYears?.Succeeded == true && (essTaxYears.Data.Any() == false))
            {
                return Result.Fail<string>("No tax years found.");
            }

            // Check if the year allows uploading, if we are outside the maximum tax year then it is not supported
            if (CheckTaxYearSupported(taxYearStart.Value, essTaxYears.Data) == false)
            {
                return Result.Fail<string>("UnclosedTaxYear");
            }

            // When no tax year has exactly this StartOfYear, the id is null and the result reports
            // failure with no message.
            var taxYearId = essTaxYears.Data.FirstOrDefault(entry => entry.StartOfYear == taxYearStart)?.Id;

            return new Result<string> { Succeeded = taxYearId != null, Data = taxYearId };
        }
        /// <summary>
        /// Checks if the provided tax year start is supported.
        /// A tax year is considered unsupported if its start year is later than the latest start year in the available tax years.
        /// </summary>
        /// <param name="taxYearStart">The start year of the tax year to check.</param>
        /// <param name="taxYears">The list of available tax years.</param>
        /// <returns>True if the tax year is supported; otherwise, false.</returns>
        private static bool CheckTaxYearSupported(short taxYearStart, IList<TaxYear> taxYears)
        {
            if (taxYears != null && taxYears.Any())
            {
                // Get max value of start year from the taxYears list
                int maxTaxYear = taxYears.Select(ty => ty.StartOfYear).Max();

                // With tax years starting 2021, 2022 and 2023, a start of 2023 passes and 2024
                // fails, which GetTaxYearId turns into "UnclosedTaxYear".
                return taxYearStart <= maxTaxYear;
            }

            // A null or empty list treats every year as supported; GetTaxYearId has already failed
            // on an empty list before calling this.
            return true;
        }
    }
}
