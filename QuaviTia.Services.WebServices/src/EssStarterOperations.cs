using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using ESSClient.Api;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using IResult = QuaviTia.Payroll.Common.IResult;
using ESSClient.Model;
using QuaviTia.Payroll.Domain.Core.Model.Types;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Wraps the starters API so callers get Result objects instead of exceptions; API failures
    /// become messages via HandleServiceExceptions.
    /// </summary>
    public class EssStarterOperations : IEssStarterOperations
    {
        private readonly IStartersLeaversApi _essApi;
        private readonly IMapper _mapper;

        public EssStarterOperations(IMapper mapper) : this(new StartersLeaversApi(RuntimeSettings.Instance.ServiceUrl), mapper)
        {
        }

        /// <summary>
        /// Lets a test or caller supply its own API client instead of one built from the configured
        /// service URL.
        /// </summary>
        internal EssStarterOperations(IStartersLeaversApi api, IMapper mapper)
        {
            _essApi = api;
            _mapper = mapper;
        }

        /// <summary>
        /// Retrieve starters from the employee self-service
        /// </summary>
        /// <param name="dataForRequest">Required request parameters</param>
        /// <param name="result">Results from the employee self-service</param>
        /// <returns>List of all starters that meet the request parameters criteria</returns>
        /// <remarks>
        /// If NextToken is supplied from a previous call then the method calls itself recursively until all
        /// starters are loaded from all pages. The result data parameter with the loaded starters is passed
        /// in on each recursive call.
        /// </remarks>
        public Result<List<EssStarterDto>> GetStarters(EssGetStartersRequest dataForRequest, Result<List<EssStarterDto>> result = null)
        {
            // Created only on the first call; recursive page calls pass the same instance so every
            // page lands in one list.
            result ??= new Result<List<EssStarterDto>> {Data = new List<EssStarterDto>(),
                Messages = new List<string>()};

            // A missing company id or token stops the call before any request, and Succeeded stays
            // false.
            if (dataForRequest?.CompanyId == null ||
                dataForRequest?.Token == null)
            {
                result.Messages = result.Messages.Append("Cannot retrieve starters: Invalid Company Id or Token.");

                return result;
            }

            try
            {
                var filter = EssFilterBuilder.BuildFilter(dataForRequest.StatesToFilter, dataForRequest.Watermark);
                
                var data = _essApi.StartersCompaniesCompanyIdStartersGetWithHttpInfo(dataForRequest.CompanyId, 
                    dataForRequest.Token,
                    filter, 
                    dataForRequest.MaxPageSize, 
                    dataForRequest.NextToken, 
                    dataForRequest.PreviousToken);

                if (data?.Data != null)
                {
                    result.Data.AddRange(_mapper.Map<IEnumerable<EssStarterDto>>(data?.Data?.Items));

                    if (!string.IsNullOrEmpty(data.Data.NextToken))
                    {
                        // The request object is changed in place, so after the call it holds the
                        // tokens of the last page fetched.
                        dataForRequest.NextToken = data.Data.NextToken;
                        dataForRequest.PreviousToken = data.Data.PreviousToken;

                        // Recursion ends when a page comes back with an empty or null NextToken;
                        // each page adds one stack frame.
                        return GetStarters(dataForRequest, result); // call method recursively to load remaining pages
                    }

                    // Set only on the last page, so whatever a later page recorded is kept.
                    result.Succeeded = true;
                }
            }
            catch (Exception ex)
            {
                IResult<EssResultType> errors = new HandleServiceExceptions().HandleException(ex);

                // Pages loaded before the exception stay in Data; only the messages are replaced.
                result.Messages = errors.Messages;
            }
            
            return result;
        }

        public IResult<EssResultType> UpdateStarter(EssStarterStatusRequestDto request)
        {
            Result<EssResultType> result = new Result<EssResultType>();

            var req = new UpdateStarterRequest
            {
                StarterStatus = FromStarterStatusEnum(request.Status),
                RejectReason = request.RejectNote
            };

            try
            {
                _essApi.StartersCompaniesCompanyIdStartersStarterIdPatchWithHttpInfo(req, request.Token, request.CompanyId,
                    request.StarterID.ToString("D").ToLowerInvariant());
                result.Data = EssResultType.SuccessUpdated;
                result.Succeeded = true;
            }
            catch (Exception ex)
            {
                return new HandleServiceExceptions().HandleException(ex);
            }

            return result;
        }

        /// <summary>
        /// States.Updated maps to the API's Uploaded status, PreApproved to Accepted and Waiting to
        /// AwaitingApproval; any other state throws before the request is sent.
        /// </summary>
        private UpdateStarterRequest.StarterStatusEnum FromStarterStatusEnum(States status)
        {
            switch (status)
            {
                case States.Submitted:
                    return UpdateStarterRequest.StarterStatusEnum.Submitted;
                case States.Checked:
                    return UpdateStarterRequest.StarterStatusEnum.Checked;
                case States.Updated:
                    return UpdateStarterRequest.StarterStatusEnum.Uploaded;
                case States.Rejected:
                    return UpdateStarterRequest.StarterStatusEnum.Rejected;
                case States.Accepted:
                case States.PreApproved:
                    return UpdateStarterRequest.StarterStatusEnum.Accepted;
                case States.Waiting:
                    return UpdateStarterRequest.StarterStatusEnum.AwaitingApproval;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
