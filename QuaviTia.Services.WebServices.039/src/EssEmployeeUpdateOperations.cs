/*
 * Reads and changes employee-update records through the ESS employee-update API client.
 * GetEmployeeUpdates fetches one page at a time. For each further page it calls itself with the
 * same request and result objects, so items from every page build up in one list. UpdateEmployee
 * converts the status with FromEmployeeUpdateStatusEnum and sends one PATCH. Exceptions from the
 * API calls are turned into results by HandleServiceExceptions instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using AutoMapper;
using ESSClient.Api;
using ESSClient.Client;
using ESSClient.Model;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices
{
    public class EssEmployeeUpdateOperations : IEssEmployeeUpdateOperations
    {
        private readonly IEmployeeUpdateApi _essApi;
        private readonly IMapper _mapper;

        /// <summary>
        /// Builds the API client from RuntimeSettings.Instance.ServiceUrl and then chains to the
        /// internal constructor, so an API double can be passed in through that one instead.
        /// </summary>
        public EssEmployeeUpdateOperations(IMapper mapper) : this(new EmployeeUpdateApi(RuntimeSettings.Instance.ServiceUrl), mapper) { }

        /// <summary>
        /// Each construction ORs Tls12 into the process-wide ServicePointManager.SecurityProtocol,
        /// which keeps any protocols already enabled; the public constructor also reaches this
        /// code.
        /// </summary>
        internal EssEmployeeUpdateOperations(IEmployeeUpdateApi api, IMapper mapper)
        {
            _essApi = api;
            _mapper = mapper;

            //ensure TLS1.2 cryptography is available
            System.Net.ServicePointManager.SecurityProtocol = System.Net.ServicePointManager.SecurityProtocol |
                                                              System.Net.SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// The optional result is the accumulator: the outside caller passes null, and each
        /// recursive call passes the same instance, so every page appends to one Data list.
        /// </summary>
        public async Task<IResult<List<EssEmployeeUpdateDto>>> GetEmployeeUpdates(EssGetEmployeeUpdatesRequest request, Result<List<EssEmployeeUpdateDto>> result = null)
        {
            if (result == null)
                result = new Result<List<EssEmployeeUpdateDto>>
                {
                    Data = new List<EssEmployeeUpdateDto>(),
                    Messages = new List<string>()
                };

            if (string.IsNullOrWhiteSpace(request?.CompanyId) || string.IsNullOrWhiteSpace(request?.Token))
            {
                // Append here is the LINQ extension, which returns a new sequence, so it has to be
                // assigned back to Messages.
                result.Messages = result.Messages.Append("Cannot retrieve employee updates: Invalid Company Id or Token.");
                return result;
            }

            try
            {
                // EssFilterBuilder builds the filter from StatesToFilter and Watermark; the page
                // size and both paging tokens are passed through unchanged.
                var response = await _essApi.CoreCompaniesCompanyIdEmployeeUpdatesGetAsyncWithHttpInfo(
                    request.CompanyId,
                    request.Token,
                    EssFilterBuilder.BuildFilter(request.StatesToFilter, request.Watermark),
                    request.MaxPageSize,
                    request.NextToken,
                    request.PreviousToken);

                if (response?.Data != null)
                {
                    result.Data.AddRange(_mapper.Map<IEnumerable<EssEmployeeUpdateDto>>(response?.Data?.Items));

                    // A non-empty NextToken means another page exists, so the tokens are written
                    // onto the caller's request object, which is left changed afterwards. For
                    // example, three pages give three nested calls, and only the innermost one
                    // reaches the Succeeded assignment.
                    if (!string.IsNullOrEmpty(response.Data.NextToken))
                    {
                        request.NextToken = response.Data.NextToken;
                        request.PreviousToken = response.Data.PreviousToken;
                        // The cast holds because every recursive call returns the same Result
                        // instance it was given.
                        result = (Result<List<EssEmployeeUpdateDto>>)await GetEmployeeUpdates(request, result);
                        return result;
                    }

                    // Set only on the last page, so whatever a later page recorded is kept.
                    result.Succeeded = true;
                }
            }
            catch (Exception e)
            {
                // A failure on any page replaces the collected messages with the handler's
                // messages but keeps the items already added; Succeeded stays false, and outer
                // pages return this object unchanged.
                result.Messages = new HandleServiceExceptions().HandleException(e).Messages;
            }
            return result;
        }


        public async Task<IResult<EssResultType>> UpdateEmployee(EssEmployeeUpdateStatusRequest request)
        {
            var result = new Result<EssResultType>();

            var msg = new UpdateEmployeeUpdateRequest
            {
                Status = FromEmployeeUpdateStatusEnum(request.Status)
            };

            try
            {
                // The id is sent as lower-case hyphenated hex. The awaited response is not read,
                // so success means only that no exception was thrown.
                await _essApi.CoreCompaniesCompanyIdEmployeeUpdatesEmployeeUpdateIdPatchAsyncWithHttpInfo(msg, request.Token, request.CompanyId, request.EmployeeUpdateId.ToString("D").ToLowerInvariant());
                result.Data = EssResultType.Update;
                result.Succeeded = true;
            }
            catch (Exception e)
            {
                // The handler's own result is returned here, so Data is not set to Update on
                // failure.
                return new HandleServiceExceptions().HandleException(e);
            }

            return result;
        }

        /// <summary>
        /// Maps the four States values one to one; any other value throws NotImplementedException,
        /// which happens before the try in UpdateEmployee and so reaches the caller.
        /// </summary>
        private UpdateEmployeeUpdateRequest.StatusEnum FromEmployeeUpdateStatusEnum(States status)
        {
            switch (status)
            {
                case States.New: return UpdateEmployeeUpdateRequest.StatusEnum.New;
                case States.Exported: return UpdateEmployeeUpdateRequest.StatusEnum.Exported;
                case States.Accepted: return UpdateEmployeeUpdateRequest.StatusEnum.Accepted;
                case States.Rejected: return UpdateEmployeeUpdateRequest.StatusEnum.Rejected;
                default:
                    throw new NotImplementedException();
            }
        }
    }
}
