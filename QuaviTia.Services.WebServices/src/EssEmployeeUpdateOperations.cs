/*
 * Reads employee updates from the Employee Self Service portal page by page, and sets the status
 * of one update at a time. GetEmployeeUpdates builds a filter from the requested states and
 * watermark, maps each page's items into DTOs with AutoMapper, and calls itself while the response
 * carries a NextToken. Every page adds to the same result object, and the caller's request has its
 * paging tokens overwritten along the way. UpdateEmployee maps a payroll state to the API status
 * and sends a PATCH, treating any call that does not throw as success. Both methods turn
 * exceptions into results through HandleServiceExceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using AutoMapper;
using ESSClient.Api;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using UpdateEmployeeUpdateRequest = ESSClient.Model.UpdateEmployeeUpdateRequest;
using ESSStates = QuaviTia.Payroll.Common.States;

namespace QuaviTia.Services.WebServices
{
    public class EssEmployeeUpdateOperations : IEssEmployeeUpdateOperations
    {
        private readonly IEmployeeUpdateApi _essApi;
        private readonly IMapper _mapper;

        public EssEmployeeUpdateOperations(IMapper mapper) : this(
            new EmployeeUpdateApi(RuntimeSettings.Instance.ServiceUrl), mapper)
        {
        }
        internal EssEmployeeUpdateOperations(IEmployeeUpdateApi api, IMapper mapper)
        {
            _essApi = api;
            _mapper = mapper;
            // The OR adds TLS 1.2 to the process-wide ServicePointManager protocols and keeps any
            // already enabled; this runs on every construction, including through the public
            // constructor.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// The result parameter is the accumulator for the recursive paging calls; outside callers
        /// leave it null to start a fresh one.
        /// </summary>
        public async Task<IResult<List<EssEmployeeUpdateDto>>> GetEmployeeUpdates(
            EssGetEmployeeUpdatesRequest request, Result<List<EssEmployeeUpdateDto>> result = null)
        {
            // A new result gets an empty list and message collection, so later AddRange and Append
            // calls need no null checks.
            result = result ?? new Result<List<EssEmployeeUpdateDto>>
            {
                Data = new List<EssEmployeeUpdateDto>(), Messages = new List<string>()
            };
            // A null request, or a blank CompanyId or Token, returns without calling the API and
            // without marking success.
            if (string.IsNullOrWhiteSpace(request?.CompanyId) || string.IsNullOrWhiteSpace(request?.Token))
            {
                // The message is appended to those already held, so messages from earlier pages
                // survive.
                result.Messages = result.Messages.Append("Cannot retrieve employee updates: Invalid Company Id or Token.");
                return result;
            }

            try
            {
                var employeeUpdatesResponse = await _essApi.CoreCompaniesCompanyIdEmployeeUpdatesGetAsyncWithHttpInfo(
                    request.CompanyId, request.Token, EssFilterBuilder.BuildFilter(request.StatesToFilter, request.Watermark),
                    request.MaxPageSize, request.NextToken, request.PreviousToken);

                // When the response or its Data is null, the result comes back unmarked, holding
                // only the items of earlier pages.
                if (employeeUpdatesResponse?.Data != null)
                {
                    // Items go into the shared list, so each recursion level adds its page to the
                    // same collection.
                    result.Data.AddRange(_mapper.Map<IEnumerable<EssEmployeeUpdateDto>>(employeeUpdatesResponse?.Data?.Items));

                    // With three pages, page one recurses into page two, page two into page three,
                    // and only page three, whose NextToken is empty, reaches the success line
                    // below; each page adds one level of call depth.
                    if (!string.IsNullOrEmpty(employeeUpdatesResponse.Data.NextToken))
                    {
                        request.NextToken = employeeUpdatesResponse.Data.NextToken;
                        request.PreviousToken = employeeUpdatesResponse.Data.PreviousToken;
                        // The recursive call always returns the same result object it was given,
                        // so the cast back to the concrete type holds.
                        result = (Result<List<EssEmployeeUpdateDto>>) await GetEmployeeUpdates(request, result);
                        return result;
                    }

                    // Set only on the last page, so whatever a later page recorded is kept.
                    result.Succeeded = true;
                }
            }
            catch (Exception ex)
            {
                // Messages are replaced by the handler's, which drops any gathered on earlier
                // pages; success is not set for this page.
                result.Messages = new HandleServiceExceptions().HandleException(ex).Messages;
            }

            return result;
        }

        public async Task<IResult<EssResultType>> UpdateEmployee(EssEmployeeUpdateStatusRequest request)
        {
            var result = new Result<EssResultType>();
            var updateRequest = new UpdateEmployeeUpdateRequest
            {
                Status = FromEmployeeUpdateStatusEnum(request.Status)
            };

            try
            {
                // The update id is sent as a lower-case hyphenated GUID string; the response is
                // not inspected.
                await _essApi.CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchAsyncWithHttpInfo(updateRequest,
                    request.Token, request.CompanyId, request.EmployeeUpdateId.ToString("D").ToLowerInvariant());

                result.Data = EssResultType.Success;
                result.Succeeded = true;
            }
            catch (System.Exception ex)
            {
                // On an exception the handler's result is returned in place of the one built here.
                return new HandleServiceExceptions().HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// A pre-approved update (a repeat of one accepted) is sent as accepted, and a waiting one
        /// as awaiting approval. Any other state throws before the try block, so the exception
        /// reaches the caller instead of becoming a result.
        /// </summary>
        private UpdateEmployeeUpdateRequest.StatusEnum FromEmployeeUpdateStatusEnum(ESSStates status)
        {
            switch (status)
            {
                case ESSStates.Cancelled:
                    return UpdateEmployeeUpdateRequest.StatusEnum.Cancelled;
                case ESSStates.Rejected:
                    return UpdateEmployeeUpdateRequest.StatusEnum.Rejected;
                case ESSStates.Complete:
                    return UpdateEmployeeUpdateRequest.StatusEnum.Complete;
                case ESSStates.InProgress:
                    return UpdateEmployeeUpdateRequest.StatusEnum.InProgress;
                case ESSStates.Accepted:
                case ESSStates.PreApproved:
                    return UpdateEmployeeUpdateRequest.StatusEnum.Accepted;
                case ESSStates.Waiting:
                    return UpdateEmployeeUpdateRequest.StatusEnum.AwaitingApproval;
                default:
                    throw new NotImplementedException();
            }
        }
    }
 }
