using Common.Services.Interfaces.CloudId;
using ESSClient.Client;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Common.Interfaces;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using Common.Services.CloudID;

namespace QuaviTia.Services.WebServices
{
    /// <summary>
    /// Maps exceptions from the self-service client into EssResultType failure results.
    /// </summary>
    public class HandleServiceExceptions
    {
        /// <summary>
        /// Handle a service API exception, mapping an ApiException to the correct Result Type
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]// added as we don't actually care about covering this code and it was impacting on code coverage
        public IResult<EssResultType> HandleException(Exception e)
            => HandleException(e, null);

        /// <summary>
        /// Handle a service API exception, mapping an ApiException to the correct Result Type
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]// added as we don't actually care about covering this code and it was impacting on code coverage
        public IResult<EssResultType> HandleException(Exception e, string errorPrefix)
        {
            if (e is ApiException apiException)
            {
                // ErrorCode is read as an HTTP status code; codes outside the handled set become
                // Exception.
                var result = GetResultTypeFromHttpStatusCode((HttpStatusCode)apiException.ErrorCode);
                // On NotAuthorized the cached tokens for the current context are cleared, so the
                // next call fetches a new bearer token.
                if (result == EssResultType.NotAuthorized)
                {
                    // MLA740 - invalidate the stored bearer token, to force the get of new one
                    // this becomes important where a services owner has removed (or added) and
                    // with ESS switched on, any scenario where permissions to the services within
                    // ESS are run - should only be the default behaviour of ESS (API)
                    var ctx = RuntimeSettings.Instance.GetCloudIdContext();

                    try
                    {
                        CloudIdService.ClearTokensThreadSafe(ctx.Scope, ctx.Audience, ctx.ClientId, ctx.UserId);
                    }
                    catch (Exception ex)
                    {
                        // If token clearing itself fails, that failure is returned and the API
                        // error is dropped.
                        return ex.ToFailure(EssResultType.Exception);
                    }
                }

                var errorMessages = new List<string>();
                // A non-empty string body becomes the single message, with the optional prefix in
                // front; otherwise the exception's own messages are used.
                if (apiException.ErrorContent is string errorMessage && !string.IsNullOrEmpty(errorMessage))
                {
                    errorMessages.Add((errorPrefix ?? string.Empty) + errorMessage);
                }

                if (errorMessages.Count == 0)
                {
                    errorMessages.AddRange(apiException.Messages());
                }

                return new Result<EssResultType> { Messages = errorMessages, Succeeded = false, Data = result };                
            }

            // Anything that is not an ApiException is reported as a ProgrammingError.
            return e.ToFailure(EssResultType.ProgrammingError);
        }

        /// <summary>
        /// Map HTTP Status Codes to an EssResultType accordingly
        /// </summary>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        [ExcludeFromCodeCoverage]// added as we don't actually care about covering this code and it was impacting on code coverage
        private EssResultType GetResultTypeFromHttpStatusCode(HttpStatusCode statusCode)
        {
            // NotFound is grouped with 401 and 403, so it too triggers the token clear above.
            if (statusCode == HttpStatusCode.Unauthorized
                         || statusCode == HttpStatusCode.Forbidden
                         || statusCode == HttpStatusCode.NotFound)
            {
                return EssResultType.NotAuthorized;
            }
            else if (statusCode == HttpStatusCode.OK
                  || statusCode == HttpStatusCode.Created
                  || statusCode == HttpStatusCode.Accepted
                  || statusCode == HttpStatusCode.NoContent)
            {
                return EssResultType.Success;
            }
            else if (statusCode == HttpStatusCode.Conflict)
            {
                return EssResultType.Conflicted;
            }            
            else if(statusCode == HttpStatusCode.BadRequest)
            {
                return EssResultType.InvalidApiRequest;
            }

            return EssResultType.Exception;
        }
    }
}
