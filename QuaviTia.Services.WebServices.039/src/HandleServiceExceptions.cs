/*
 * Converts exceptions from ESS calls into failed IResult values carrying an EssResultType. An
 * ApiException is classified by its HTTP error code. An authentication-type code first clears the
 * cached CloudID tokens for the current context. The exception's text content becomes the message
 * when it is present. Any other exception becomes UnknownError.
 */
using ESSClient.Client;
using QuaviTia.Payroll.Common;
using QuaviTia.Services.CloudID;
using QuaviTia.Services.WebServices.Interfaces.Enums;
using System;
using System.Collections.Generic;
using System.Net;

namespace QuaviTia.Services.WebServices
{
    public class HandleServiceExceptions
    {
        /// <summary>
        /// Same as the two-argument overload, with no prefix on the error content message.
        /// </summary>
        public IResult<EssResultType> HandleException(Exception e)
        {
            return HandleException(e, null);    
        }

        public IResult<EssResultType> HandleException(Exception e, string errorPrefix)
        {
            if(e is ApiException exception)
            {
                // The ApiException ErrorCode is read as an HTTP status and mapped to a result type
                // by the table below.
                var resultType = GetResultTypeFromHttpStatusCode((HttpStatusCode)exception.ErrorCode);
                // On 401, 403 or 404, the tokens held for the current CloudID scope, audience,
                // client and user are cleared, so the next call has to obtain fresh ones.
                if(resultType == EssResultType.AuthenticationError)
                {
                    var id = RuntimeSettings.Instance.GetCloudIdContext();

                    try
                    {
                        Common.Services.CloudID.CloudIdService.ClearTokensThreadSafe(id.Scope, id.Audience, id.ClientId, id.UserId);
                    }
                    catch(Exception ex)
                    {
                        // If clearing the tokens throws, that exception is returned as
                        // ConnectionFailure in place of the API error.
                        return ex.ToFailure(EssResultType.ConnectionFailure);
                    }
                }

                var errorMessages = new List<string>();

                if (exception.ErrorContent != null)
                {
                    // Only non-empty string content is used, prefixed with errorPrefix. A null
                    // prefix adds nothing to the message.
                    if (exception.ErrorContent is string errorContent && !string.IsNullOrEmpty(errorContent))
                    {
                        errorMessages.Add($"{errorPrefix}{errorContent}");
                    }
                }

                // Falls back to the exception's own messages when there is no usable content.
                if(errorMessages.Count == 0)
                {
                    errorMessages.AddRange(exception.Messages());
                }

                return new Result<EssResultType>() { Messages = errorMessages, Succeeded = false, Data = resultType };
            }

            return e.ToFailure(EssResultType.UnknownError);
        }

        /// <summary>
        /// The 2xx codes map to Success even though they arrive through an exception. Note that 404
        /// is grouped with authentication errors here.
        /// </summary>
        private EssResultType GetResultTypeFromHttpStatusCode(HttpStatusCode statusCode)
        {
            if (statusCode == HttpStatusCode.Unauthorized || statusCode == HttpStatusCode.Forbidden || statusCode == HttpStatusCode.NotFound)
            {
                return EssResultType.AuthenticationError;
            }

            if (statusCode == HttpStatusCode.OK || statusCode == HttpStatusCode.Created || statusCode == HttpStatusCode.Accepted || statusCode == HttpStatusCode.NoContent)
            {
                return EssResultType.Success;
            }

            if (statusCode == HttpStatusCode.Conflict)
            {
                return EssResultType.AlreadyExists;
            }

            if (statusCode == HttpStatusCode.BadRequest)
            {
                return EssResultType.Failure;
            }

            // Any code not listed above, including 5xx, is reported as ConnectionFailure.
            return EssResultType.ConnectionFailure;
        }
    }
}
