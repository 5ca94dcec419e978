/*
 * Talks to the portal's starters service in two ways. GetStarters reads one page of filtered
 * starters at a time and recurses while the service returns a next token, so every page's mapped
 * items collect into one shared list. UpdateStarter turns a status and reject note into a patch
 * request for one starter. Service failures are turned into messages on a result by
 * HandleServiceExceptions rather than thrown. The public constructor builds its own API client,
 * while the internal one takes the API it is given.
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
    /// <summary>
    /// Client for portal starters: reads filtered starters page by page and sets a starter's
    /// status.
    /// </summary>
    public class EssStarterOperations : IEssStarterOperations
    {
        private readonly IStartersLeaversApi _essApi;
        private readonly IMapper _mapper;

        /// <summary>
        /// The API client is created once, from RuntimeSettings.Instance.ServiceUrl as it stands
        /// when this object is constructed.
        /// </summary>
        public EssStarterOperations(IMapper mapper) : this(new StartersLeaversApi(RuntimeSettings.Instance.ServiceUrl), mapper) { }

        internal EssStarterOperations(IStartersLeaversApi api, IMapper mapper)
        {
            _essApi = api;
            _mapper = mapper;
        }

        /// <summary>
        /// The optional result accumulates across pages through recursion. A missing Data on the
        /// response leaves Succeeded false.
        /// </summary>
        public Result<List<EssStarterDto>> GetStarters(EssGetStartersRequest dataForRequest, Result<List<EssStarterDto>> result = null)
        {
            if (result == null)
                result = new Result<List<EssStarterDto>>
                {
                    Data = new List<EssStarterDto>(),
                    Messages = new List<string>()
                };

            // Only a null company id or token is caught here; blank strings go on to the service.
            // The message is appended, so messages already on a shared result are kept.
            if (dataForRequest?.CompanyId == null || dataForRequest?.Token == null)
            {
                result.Messages = result.Messages.Append("Cannot retrieve starters: Invalid Company Id or Token.");
                return result;
            }

            try
            {
                // The first call uses whatever NextToken and PreviousToken the caller left on the
                // request, so a request reused after an earlier read starts from that read's last
                // tokens.
                var response = _essApi.StartersCompaniesCompanyIdStartersGetWithHttpInfo((LowerCaseString)dataForRequest.CompanyId,
                    dataForRequest.Token,
                    EssFilterBuilder.BuildFilter(dataForRequest.StatesToFilter, dataForRequest.Watermark),
                    dataForRequest.MaxPageSize, dataForRequest.NextToken, dataForRequest.PreviousToken);

                if (response?.Data != null)
                {
                    result.Data.AddRange(_mapper.Map<IEnumerable<EssStarterDto>>(response?.Data?.Items));

                    // Each call overwrites the request's paging tokens with those of the page just
                    // read.
                    if (!string.IsNullOrEmpty(response.Data.NextToken))
                    {
                        dataForRequest.NextToken = response.Data.NextToken;
                        dataForRequest.PreviousToken = response.Data.PreviousToken;
                        // The recursive call's result is returned as is, so Succeeded is set only
                        // by the call that reads the last page. With three pages, the third call
                        // sets it to true and the first two just pass it back.
                        return GetStarters(dataForRequest, result);
                    }

                    result.Succeeded = true;
                }
            }
            catch (Exception e)
            {
                // The handler's messages replace the existing ones. Items from pages already read
                // stay in Data, and Succeeded stays false.
                result.Messages = new HandleServiceExceptions().HandleException(e).Messages;
            }
            return result;
        }

        /// <summary>
        /// An unknown status throws from the mapping before the try block. Ids are sent as
        /// lower-case hyphenated guids.
        /// </summary>
        public IResult<EssResultType> UpdateStarter(EssStarterStatusRequestDto request)
        {
            var result = new Result<EssResultType>();

            var msg = new UpdateStarterRequest
            {
                StarterStatus = FromStarterStatusEnum(request.Status),
                RejectReason = request.RejectNote
            };
            try
            {
                _essApi.StartersCompaniesCompanyIdStartersStarterIdPatchWithHttpInfo(msg,
                    request.Token, (LowerCaseString)request.CompanyId, (LowerCaseString)request.StarterID.ToString("D").ToLowerInvariant());

                // The result reports Update and success only after the patch call returns without
                // throwing.
                result.Data = EssResultType.Update;
                result.Succeeded = true;
            }
            catch (Exception e)
            {
                // The handler's result is returned instead of the one built above, so its Data is
                // not set to Update.
                return new HandleServiceExceptions().HandleException(e);
            }

            return result;
        }

        private UpdateStarterRequest.StarterStatusEnum FromStarterStatusEnum(States status)
        {
            switch (status)
            {
                case States.New: return UpdateStarterRequest.StarterStatusEnum.New;
                case States.Exported: return UpdateStarterRequest.StarterStatusEnum.Exported;
                case States.Accepted: return UpdateStarterRequest.StarterStatusEnum.Accepted;
                case States.Rejected: return UpdateStarterRequest.StarterStatusEnum.Rejected;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
