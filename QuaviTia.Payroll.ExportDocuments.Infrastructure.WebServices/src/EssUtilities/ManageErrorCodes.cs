/*
 * Marks a Result as failed and fills its messages from an ApiException's status code.
 * GetErrorMessages maps 401 and 403 to Unauthorized, several other codes to their HttpStatusCode
 * names, and any other code to the exception's own message. Each call yields exactly one new
 * message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ESSClient.Client;
using Result = QuaviTia.Payroll.Common.Result;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.EssUtilities
{
    public static class ManageErrorCodes
    {
        public static Result MarshalErrorsToResult(ApiException e, Result result)
        {
            result.Succeeded = false;
            // This overload merges with existing messages through Union, which also drops
            // duplicates. The generic overload below replaces them instead.
            result.Messages = result.Messages == null
                ? GetErrorMessages(e.ErrorCode, e.Message)
                : result.Messages.Union(GetErrorMessages(e.ErrorCode, e.Message));
            return result;
        }

        public static QuaviTia.Payroll.Common.Result<T> MarshalErrorsToResult<T>(ApiException e, QuaviTia.Payroll.Common.Result<T> result)
        {
            result.Succeeded = false;
            result.Messages = GetErrorMessages(e.ErrorCode, e.Message);
            return result;
        }

        private static IList<string> GetErrorMessages(int errorCode, string defaultMessage)
        {
            var messages = new List<string>();

            switch (errorCode)
            {
                case 401:
                case 403:
                    // 403 is reported as Unauthorized too, not Forbidden.
                    messages.Add(Enum.GetName(typeof(HttpStatusCode), HttpStatusCode.Unauthorized));
                    break;
                case 400:
                case 408:
                case 500:
                case 503:
                case 504:
                    // The int is resolved by enum value, e.g. 503 gives ServiceUnavailable and 504
                    // gives GatewayTimeout.
                    messages.Add(Enum.GetName(typeof(HttpStatusCode), errorCode));
                    break;
                default:
                    messages.Add(defaultMessage);
                    break;
            }

            return messages;
        }
    }
}
