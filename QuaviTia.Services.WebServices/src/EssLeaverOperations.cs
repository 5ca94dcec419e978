/*
 * Reads leavers awaiting approval from the Employee Self Service starters and leavers API and
 * sends a status decision for one leaver at a time. GetLeavers always filters on the
 * AwaitingApproval status and maps items into EssLeaverDto with AutoMapper. It follows NextToken
 * by calling itself with the same result object and writes the new tokens back into the caller's
 * request. UpdateLeaver maps the payroll state to the API enum, passes the reject note through,
 * and PATCHes the leaver. BuildStatesFilter turns a status list into the filter text, and
 * exceptions are converted by HandleServiceExceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using ESSClient.Api;
using ESSClient.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using ESSStates = QuaviTia.Payroll.Common.States;

namespace QuaviTia.Services.WebServices
{
    public class EssLeaverOperations : IEssLeaverOperations
    {
        private readonly IStartersLeaversApi _essApi;
        private readonly IMapper _mapper;
        /// <summary>
        /// Wires a StartersLeaversApi aimed at the runtime ServiceUrl with the given mapper.
        /// </summary>
        public EssLeaverOperations(IMapper mapper) : this(new StartersLeaversApi(RuntimeSettings.Instance.ServiceUrl), mapper) { }

        internal EssLeaverOperations(IStartersLeaversApi api, IMapper mapper)
        {
            _essApi = api;
            _mapper = mapper;
        }

        public IResult<EssResultType> UpdateLeaver(EssLeaverStatusRequest leaverDto)
        {
            // Data is not preset here; it is only set once the PATCH call returns without
            // throwing.
            var result = new Result<EssResultType>();
            var request = new UpdateLeaverRequest
            {
                LeaverStatus = FromLeaverStatusEnum(leaverDto.Status),
                RejectReason = leaverDto.RejectNote
            };

            try
            {
                // The response is ignored. Any call that does not throw counts as success.
                _essApi.LeaversCompaniesCompanyIdLeaversLeaverIdPatchWithHttpInfo(request, leaverDto.Token,
                    leaverDto.CompanyId, leaverDto.LeaverID.ToString("D").ToLowerInvariant());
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
        /// The result parameter carries items across recursive page calls; outside callers leave it
        /// null.
        /// </summary>
        public Result<List<EssLeaverDto>> GetLeavers(EssGetLeaversRequest dataForRequest,
            Result<List<EssLeaverDto>> result = null)
        {
            result = result ?? new Result<List<EssLeaverDto>>
            {
                Data = new List<EssLeaverDto>(), Messages = new List<string>()
            };
            // Only null is checked here, so an empty or blank company id or token is still sent to
            // the API.
            if (dataForRequest?.CompanyId == null || dataForRequest?.Token == null)
            {
                result.Messages = result.Messages.Append("Cannot retrieve leavers: Invalid Company Id or Token.");
                return result;
            }

            try
            {
                // The filter is fixed to a single state, so it takes the "status eq" form built
                // below.
                var leavers = _essApi.LeaversCompaniesCompanyIdLeaversGetWithHttpInfo(
                    dataForRequest.CompanyId, dataForRequest.Token,
                    BuildStatesFilter(new List<Leaver.LeaverStatusEnum>() {Leaver.LeaverStatusEnum.AwaitingApproval}),
                    dataForRequest.MaxPageSize, dataForRequest.NextToken, dataForRequest.PreviousToken);

                if (leavers?.Data.Items != null)
                {
                    // Each page's mapped leavers are added to the shared list.
                    result.Data.AddRange(_mapper.Map<IEnumerable<EssLeaverDto>>(leavers?.Data?.Items));

                    if (!string.IsNullOrEmpty(leavers.Data.NextToken))
                    {
                        dataForRequest.NextToken = leavers.Data.NextToken;
                        dataForRequest.PreviousToken = leavers.Data.PreviousToken;
                        // If a deeper page fails, that result goes back up without being marked
                        // successful. For example, if page two throws, its messages replace the
                        // earlier ones and page one returns it unchanged.
                        result = GetLeavers(dataForRequest, result);
                        if (!result.Succeeded)
                        {
                            return result;
                        }
                    }

                    // Reached on the last page and on each level whose deeper pages succeeded, so
                    // success spreads back up the call chain.
                    result.Succeeded = true;
                }
            }
            catch (Exception ex)
            {
                // The handler's messages replace any gathered so far, and success is not set.
                result.Messages = new HandleServiceExceptions().HandleException(ex).Messages;
            }

            return result;
        }

        /// <summary>
        /// Each state is rendered by its description from EnumHelper, and null or empty input
        /// yields null, which means no filter.
        /// </summary>
        private string BuildStatesFilter(IEnumerable<Leaver.LeaverStatusEnum> states)
        {
            if (states != null && states.Any())
            {
                if (states.Count() > 1)
                {
                    var statesString = new System.Text.StringBuilder();
                    foreach (var state in states)
                    {
                        // For states with descriptions a and b, the loop builds "a", "b", with a
                        // trailing comma and space.
                        statesString = statesString.Append("\"" + EnumHelper.GetDescriptionFromValue(state) + "\", ");
                    }
                    // The trims strip the trailing comma and space, giving status in ["a", "b"].
                    return "status in [" + statesString.ToString().TrimEnd(' ').TrimEnd(',') + "]";
                }
                else
                {
                    // A single state is written without quotes, unlike the list form above.
                    return "status eq " + EnumHelper.GetDescriptionFromValue(states.First());
                }
            }

            return null;
        }
        /// <summary>
        /// Pre-approved is sent as accepted and waiting as awaiting approval. Any other state
        /// throws before the try block in UpdateLeaver.
        /// </summary>
        private UpdateLeaverRequest.LeaverStatusEnum FromLeaverStatusEnum(ESSStates leaverStatus)
        {
            switch (leaverStatus)
            {
                case ESSStates.Cancelled:
                    return UpdateLeaverRequest.LeaverStatusEnum.Cancelled;
                case ESSStates.Rejected:
                    return UpdateLeaverRequest.LeaverStatusEnum.Rejected;
                case ESSStates.Complete:
                    return UpdateLeaverRequest.LeaverStatusEnum.Complete;
                case ESSStates.InProgress:
                    return UpdateLeaverRequest.LeaverStatusEnum.InProgress;
                case ESSStates.Accepted:
                case ESSStates.PreApproved:
                    return UpdateLeaverRequest.LeaverStatusEnum.Accepted;
                case ESSStates.Waiting:
                    return UpdateLeaverRequest.LeaverStatusEnum.AwaitingApproval;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
