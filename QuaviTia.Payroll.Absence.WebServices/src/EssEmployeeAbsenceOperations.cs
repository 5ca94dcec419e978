/*
 * Reads and updates employee absences through the ESS API client and reports the outcome as a
 * result object with messages and a success flag instead of throwing. GetEmployeeAbsencesAsync
 * builds an optional filter string, maps each returned page into CacheEmployeeAbsence, and calls
 * itself with the page tokens until no next token is returned. Every page is added to the same
 * result. UpdateEmployeeAbsenceStatusAsync converts the domain status to the API's status enum and
 * sends a patch. Both methods first check the company id and token, and pass any exception to
 * HandleServiceExceptions.
 */
using AutoMapper;
using ESSClient.Api;
using ESSClient.Helpers;
using ESSClient.Model;
using QuaviTia.Payroll.Absence.Application.Interfaces;
using QuaviTia.Payroll.Absence.Domain.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Absence.WebServices
{
    public class EssEmployeeAbsenceOperations : IEmployeeAbsenceOperations
    {
        private readonly IEmployeeAbsenceApi _essApi;
        private readonly IMapper _mapper;

        /// <summary>
        /// Creates the API client from the service URL in RuntimeSettings. The internal constructor
        /// accepts a ready-made client instead.
        /// </summary>
        public EssEmployeeAbsenceOperations(IMapper mapper)
            : this(new EmployeeAbsenceApi(RuntimeSettings.Instance.ServiceUrl), mapper)
        {
        }

        internal EssEmployeeAbsenceOperations(IEmployeeAbsenceApi api, IMapper mapper)
        {
            _essApi = api;
            _mapper = mapper;
        }

        /// <summary>
        /// The result parameter carries the running total between recursive calls, so callers
        /// normally leave it null. The request is changed in place, because its NextToken and
        /// PreviousToken are overwritten for each following page.
        /// </summary>
        public async Task<IResult<List<CacheEmployeeAbsence>>> GetEmployeeAbsencesAsync(GetEmployeeAbsenceRequest request, Result<List<CacheEmployeeAbsence>> result = null)
        {
            result ??= new Result<List<CacheEmployeeAbsence>> { Data = new List<CacheEmployeeAbsence>(), Messages = new List<string>() };

            if (request?.CompanyId is null || request?.Token is null)
            {
                // Append returns a new sequence, so it has to be assigned back. Succeeded is left
                // unset on this path.
                result.Messages = result.Messages.Append("Cannot retrieve Employee Absence: Invalid Company Id or Token.");
                return result;
            }

            try
            {
                var response = await _essApi.CoreCompaniesCompanyIdEmployeeAbsencesGetAsyncWithHttpInfo(request.CompanyId, request.Token, BuildFilter(request), request.MaxPageSize, request.NextToken, request.PreviousToken);

                // If Items is null, nothing is added and Succeeded keeps its current value.
                if (response?.Data.Items != null)
                {
                    result.Data.AddRange(_mapper.Map<IEnumerable<CacheEmployeeAbsence>>(response?.Data?.Items));
                    result.Succeeded = true;

                    if (!string.IsNullOrEmpty(response.Data.NextToken))
                    {
                        request.NextToken = response.Data.NextToken;
                        request.PreviousToken = response.Data.PreviousToken;
                        // Each later page is added to the same Data list. If a later page throws,
                        // the earlier pages stay in Data while Succeeded becomes false.
                        result = (Result<List<CacheEmployeeAbsence>>)await GetEmployeeAbsencesAsync(request, result);
                    }
                }
            }
            catch (Exception ex)
            {
                var exceptionResult = new HandleServiceExceptions().HandleException(ex);
                // The handler's messages replace any messages already collected; they are not
                // appended.
                result.Messages = exceptionResult.Messages;
                result.Succeeded = false;
            }

            return result;
        }

        public async Task<IResult> UpdateEmployeeAbsenceStatusAsync(UpdateEmployeeAbsenceStatusRequest request, Result result = null)
        {
            result ??= new Result { Messages = new List<string>() };

            if (request?.CompanyId is null || request?.Token is null)
            {
                result.Messages = result.Messages.Append("Cannot update Employee Absence Status: Invalid Company Id or Token.");
                return result;
            }

            try
            {
                var status = MapToEssEmployeeAbsenceStatus(request.Status);
                await _essApi.CoreCompaniesCompanyIdEmployeeAbsencesEmployeeAbsenceIdPatchAsyncWithHttpInfo(new UpdateEmployeeAbsenceRequest(status), request.Token, request.CompanyId, request.AbsenceId);
                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                var exceptionResult = new HandleServiceExceptions().HandleException(ex);
                result.Messages = exceptionResult.Messages;
                result.Succeeded = false;
            }

            return result;
        }

        /// <summary>
        /// Any status other than the three listed falls back to Pending, the same as SUBMITTED.
        /// </summary>
        internal UpdateEmployeeAbsenceRequest.StatusEnum? MapToEssEmployeeAbsenceStatus(Domain.Model.Enums.EmployeeAbsenceStatus status)
        {
            return status switch
            {
                Domain.Model.Enums.EmployeeAbsenceStatus.SUBMITTED => UpdateEmployeeAbsenceRequest.StatusEnum.Pending,
                Domain.Model.Enums.EmployeeAbsenceStatus.ACCEPTED => UpdateEmployeeAbsenceRequest.StatusEnum.Approved,
                Domain.Model.Enums.EmployeeAbsenceStatus.REJECTED => UpdateEmployeeAbsenceRequest.StatusEnum.Rejected,
                _ => UpdateEmployeeAbsenceRequest.StatusEnum.Pending
            };
        }

        /// <summary>
        /// With two states the filter reads status in ["A", "B"], where A and B are the enum
        /// descriptions; with one state it reads status eq A, without quotes. The date clause is
        /// added only when both dates are set and is joined with " and ".
        /// </summary>
        internal string BuildFilter(GetEmployeeAbsenceRequest request)
        {
            var states = request.StatesToFilter;
            var start = request.CreatedStartDate;
            var end = request.CreatedEndDate;

            var filter = string.Empty;
            if (states != null && states.Any())
            {
                if (states.Count() > 1)
                {
                    var statuses = new StringBuilder();
                    foreach (var state in states)
                    {
                        statuses = statuses.Append($"\"{EnumHelper.GetDescriptionFromValue(state)}\", ");
                    }
                    // The trimming removes the trailing ", " left after the last quoted state.
                    filter = $"status in [{statuses.ToString().TrimEnd(' ').TrimEnd(',')}]";
                }
                else
                {
                    filter = $"status eq {EnumHelper.GetDescriptionFromValue(states.First())}";
                }
            }

            if (start.HasValue && end.HasValue)
            {
                filter += string.IsNullOrEmpty(filter) ? string.Empty : " and ";
                filter += $"createdDate ge {start.Value:yyyy-MM-dd} and createdDate le {end.Value:yyyy-MM-dd}";
            }

            // Returns null rather than an empty string when there is nothing to filter.
            return filter == string.Empty ? null : filter;
        }
    }
}
