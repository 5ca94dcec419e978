/*
 * Reads leavers and patches a leaver's status through the ESS starters/leavers API. GetLeavers
 * always asks only for Exported leavers. It pages synchronously by calling itself, copying the
 * next and previous tokens onto the caller's request and appending mapped items to one shared
 * result. UpdateLeaver converts States to the API's leaver status and sends it with the reject
 * note.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Helpers;
using ESSClient.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    public class EssLeaverOperations : IEssLeaverOperations
    {
        private readonly IStartersLeaversApi _essApi;
        private readonly IMapper _mapper;

        public EssLeaverOperations(IMapper mapper) : this(new StartersLeaversApi(RuntimeSettings.Instance.ServiceUrl), mapper) { }

        internal EssLeaverOperations(IStartersLeaversApi api, IMapper mapper)
        {
            _essApi = api;
            _mapper = mapper;
        }

        /// <summary>
        /// Succeeded is set once the patch goes through.
        /// </summary>
        public IResult<EssResultType> UpdateLeaver(EssLeaverStatusRequest leaverDto)
        {
            // The status conversion below runs outside the try, so an unmapped state throws to the
            // caller instead of becoming a result.
            var result = new Result<EssResultType>();

            var request = new UpdateLeaverRequest
            {
                LeaverStatus = FromLeaverStatusEnum(leaverDto.Status),
                RejectReason = leaverDto.RejectNote
            };

            try
            {
                // The response is not read; only the absence of an exception marks success.
                _essApi.LeaversCompaniesCompanyIdLeaversLeaverIdPatchWithHttpInfo(
                    request, leaverDto.Token, (LowerCaseString)leaverDto.CompanyId, (LowerCaseString)leaverDto.LeaverID.ToString("D").ToLowerInvariant());
                result.Data = EssResultType.Update;
                result.Succeeded = true;
            }
            catch (Exception e)
            {
                return new HandleServiceExceptions().HandleException(e);
            }

            return result;
        }

        /// <summary>
        /// The result is the accumulator: the outside caller passes null, and recursive calls reuse
        /// the same instance.
        /// </summary>
        public Result<List<EssLeaverDto>> GetLeavers(EssGetLeaversRequest dataForRequest, Result<List<EssLeaverDto>> result = null)
        {
            if (result == null)
                result = new Result<List<EssLeaverDto>>
                {
                    Data = new List<EssLeaverDto>(),
                    Messages = new List<string>()
                };

            // Only null is rejected here, so an empty or whitespace company id or token still
            // reaches the API.
            if (dataForRequest?.CompanyId == null || dataForRequest?.Token == null)
            {
                result.Messages = result.Messages.Append("Cannot retrieve leavers: Invalid Company Id or Token.");
                return result;
            }

            try
            {
                var response = _essApi.LeaversCompaniesCompanyIdLeaversGetWithHttpInfo((LowerCaseString)dataForRequest.CompanyId,
                    dataForRequest.Token,
                    BuildStatesFilter(new List<Leaver.LeaverStatusEnum> { Leaver.LeaverStatusEnum.Exported }),
                    dataForRequest.MaxPageSize, dataForRequest.NextToken, dataForRequest.PreviousToken);


                // When the page has no Items, nothing is added, Succeeded stays false and no
                // message is added.
                if (response?.Data.Items != null)
                {
                    result.Data.AddRange(_mapper.Map<IEnumerable<EssLeaverDto>>(response?.Data?.Items));

                    if (!string.IsNullOrEmpty(response.Data.NextToken))
                    {
                        dataForRequest.NextToken = response.Data.NextToken;
                        dataForRequest.PreviousToken = response.Data.PreviousToken;
                        // If an inner page fails, its result is returned at once. Otherwise each
                        // level sets Succeeded again on the way out: with pages A and B, B sets
                        // it, then A sets it.
                        result = GetLeavers(dataForRequest, result);
                        if (!result.Succeeded)
                            return result;
                    }

                    result.Succeeded = true;
                }
            }
            catch (Exception e)
            {
                // Replaces the collected messages with the handler's messages but keeps the
                // leavers already added.
                result.Messages = new HandleServiceExceptions().HandleException(e).Messages;
            }
            return result;
        }

        /// <summary>
        /// Turns statuses into a filter string using each value's enum description. For
        /// descriptions a and b, two states give status in ["a", "b"], with quotes and the trailing
        /// ", " trimmed, while one state gives status eq a without quotes. A null or empty set
        /// gives null, meaning no filter.
        /// </summary>
        private static string BuildStatesFilter(IEnumerable<Leaver.LeaverStatusEnum> states)
        {
            const string filterTemplate = "status in [{0}]";
            const string singleFilterTemplate = "status eq {0}";

            if (states == null || !states.Any())
                return null;

            if (states.Count() > 1)
            {
                var enumStatuses = new System.Text.StringBuilder();
                foreach (var state in states)
                {
                    enumStatuses = enumStatuses.Append("\"" + EnumHelper.GetDescriptionFromValue(state) + "\", ");
                }
                return string.Format(filterTemplate, enumStatuses.ToString().TrimEnd(' ').TrimEnd(','));
            }

            return string.Format(singleFilterTemplate, EnumHelper.GetDescriptionFromValue(states.First()));
        }

        /// <summary>
        /// Maps the four States values one to one; any other value throws NotImplementedException.
        /// </summary>
        private static UpdateLeaverRequest.LeaverStatusEnum FromLeaverStatusEnum(States leaverStatus)
        {
            switch (leaverStatus)
            {
                case States.New: return UpdateLeaverRequest.LeaverStatusEnum.New;
                case States.Exported: return UpdateLeaverRequest.LeaverStatusEnum.Exported;
                case States.Accepted: return UpdateLeaverRequest.LeaverStatusEnum.Accepted;
                case States.Rejected: return UpdateLeaverRequest.LeaverStatusEnum.Rejected;
                default:
                    throw new System.NotImplementedException();
            }
        }
    }
}
