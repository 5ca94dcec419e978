/*
 * Registers a company with an external provisioning service. It maps a local DTO to a request
 * model, makes sure the authorisation token starts with a Bearer prefix, and sends the request
 * through the base class's retry helper with an idempotency key. The response is mapped back to a
 * ProvisionAccountResult and wrapped in a result object. Failures come back as results rather than
 * exceptions: a 409 conflict counts as success, other API errors go through the error-marshalling
 * helper, and anything else becomes an exception result.
 */
using AutoMapper;
using Microsoft.Extensions.Options;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces;
using QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.ConnectedBridge;
using QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.Interfaces;
using System;
using System.Threading.Tasks;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.ConnectedBridge.API
{
    public class ConnectedBridgeClientApi : BaseClient, IConnectedBridgeClientApi
    {
        private readonly IConnectedBridgeClient _connectedBridgeClient;
        private readonly IMapper _mapper;

        public ConnectedBridgeClientApi(IMapper mapper,
                                        IConnectedBridgeClient connectedBridgeClient,
                                        IOptions<IEmployeesHrOptions> options)
        {
            _connectedBridgeClient = connectedBridgeClient ?? throw new ArgumentNullException(nameof(connectedBridgeClient));
            _mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            // Throws when options or its Value is null, so a retry count must be supplied at
            // construction.
            _maxRetries = options?.Value?.MaxRetries ?? throw new ArgumentNullException(nameof(options.Value));
        }

        public async Task<IResult<ProvisionAccountResult>> RegisterCompanyAsync(RegisterCompanyDto companyToRegister, string authorisationToken)
        {
            try
            {
                // Validate parameters
                if (companyToRegister == null)
                    throw new ArgumentNullException(nameof(companyToRegister));
                if (string.IsNullOrWhiteSpace(authorisationToken))
                    throw new ArgumentException("Authorization token cannot be null or empty.", nameof(authorisationToken));

                // The key is generated once, before the retry wrapper, so every retry of this call
                // sends the same key.
                string xIdempotencyKey = Guid.NewGuid().ToString();

                // Map local DTO to the external request model
                V4ProvisionAccountRequestModel body = _mapper.Map<V4ProvisionAccountRequestModel>(companyToRegister);

                // The check ignores case, so "bearer abc" is left as is, while "abc" becomes
                // "Bearer abc".
                if (!authorisationToken.ToLowerInvariant().StartsWith("bearer"))
                {
                    authorisationToken = "Bearer " + authorisationToken;
                }

                // Call API function with a retry policy for transient/connectivity errors
                var response = await ExecuteWithRetryAsync(() =>
                           _connectedBridgeClient.V4ProvisionAccountAsync(body, xIdempotencyKey, authorisationToken));

                // Process the response
                var result = new Result<ProvisionAccountResult>
                {
                    Succeeded = response != null
                };

                // A null response gives Succeeded false with no Data.
                if (response != null)
                {
                    // Map external response to the target result type
                    var mappedResult = _mapper.Map<ProvisionAccountResult>(response.Result);
                    result.Data = mappedResult;
                }

                return result;
            }
            catch (ApiException ex)
            {
                // If the response is a 409 (conflict), return success.
                if (ex.StatusCode == 409)
                {
                    // This success result carries no Data, so callers cannot rely on Data being
                    // set when Succeeded is true.
                    return new Result<ProvisionAccountResult> { Succeeded = true };
                }

                // Use the error marshalling helper to produce a suitable response.
                return ManageErrorCodes.MarshalErrorsToResult<ApiException, ProvisionAccountResult>(ex,
                                             new Result<ProvisionAccountResult>());
            }
            catch (Exception ex)
            {
                // This also catches the argument checks thrown at the top of the try block, so
                // invalid input comes back as a result instead of propagating.
                return ExceptionResult<ProvisionAccountResult>.FromException(ex);
            }
        }
    }
}
