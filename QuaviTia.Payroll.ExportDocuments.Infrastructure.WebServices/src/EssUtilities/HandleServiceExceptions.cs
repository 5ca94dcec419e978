/*
 * Turns an ESS client ApiException into a list of readable error strings. HandleConflictException
 * returns data only for a 409 whose ErrorContent parses into a conflict body, and returns null
 * otherwise. HandleGenericException parses ErrorContent as a generic error body. When that body
 * has a message, the message and any details become the single entry. Otherwise the raw content or
 * the exception's Message is used. An optional descriptor is added in parentheses to each
 * non-empty result except the Forbidden one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Convert = Common.Services.Convert;
using ESSClient.Client;

namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.EssUtilities
{
    public static class HandleServiceExceptions
    {
        public static IList<string> HandleConflictException(ApiException apiException)
        {
            if (!(apiException is null))
            {
                if (apiException.ErrorCode == 409)
                {
                    // The `as` cast turns any non-string ErrorContent into null before parsing.
                    var conflictRootObjectError = Convert.FromJson<ConflictRootObjectError>(apiException.ErrorContent as string);

                    if (!(conflictRootObjectError is null))
                    {
                        if (conflictRootObjectError?.error?.data is object)
                        {
                            return conflictRootObjectError.error.data;
                        }
                    }
                }
            }
            // Null, not an empty list, means "no conflict data", so callers must check for null
            // before iterating.
            return null;
        }

        public static IList<string> HandleGenericException(ApiException apiException, string errorDescriptor = null)
        {
            if (apiException is null)
            {
                // Unlike HandleConflictException, a null exception gives an empty list here.
                return new List<string>();
            }

            var errorRootObject = Convert.FromJson<GenericErrorRootObject>(apiException.ErrorContent as string);

            if (errorRootObject?.error?.message is null)
            {
                // In some cases, such as: 503, the ErrorContent containts the full Json result as an escaped string. Here we unencode it ...
                if (apiException.ErrorContent is string errorContent && !string.IsNullOrEmpty(errorContent))
                {
                    // Example: content "\"Service Unavailable\"" trims to Service Unavailable, and
                    // with descriptor "export" it becomes "Service Unavailable (export)".
                    var tempError = errorContent.Trim('"');
                    // 401 and 403 become the fixed text Forbidden whatever the body says, and no
                    // descriptor is added to it.
                    if (tempError == "Forbidden" || apiException.ErrorCode == 403 || apiException.ErrorCode == 401)
                    {
                        tempError = "Forbidden";
                    }
                    else
                    {
                        tempError = (string.IsNullOrWhiteSpace(errorDescriptor)) ? tempError : (string.Concat(tempError, " (", errorDescriptor, ")"));
                    }

                    return new List<string> { tempError };
                }

                // Reached only when ErrorContent is null, empty or not a string.
                if (!string.IsNullOrEmpty(apiException.Message))
                {
                    var messageError = apiException.Message.Trim('"');
                    messageError = string.IsNullOrWhiteSpace(errorDescriptor) ? messageError : (string.Concat(messageError, " (", errorDescriptor, ")"));

                    return new List<string> { messageError };
                }

                return new List<string>();
            }
            else if (errorRootObject?.error?.details is object)
            {
                // The message goes on its own line, then each detail with a trailing newline, so
                // the descriptor lands after the last newline, e.g. "Bad\nA\nB\n (id)".
                var sb = new StringBuilder($"{errorRootObject.error.message}{Environment.NewLine}");

                foreach (var errorMessage in errorRootObject.error.details)
                {
                    sb.AppendLine(errorMessage);
                }

                var result = sb.ToString();
                result = string.IsNullOrWhiteSpace(errorDescriptor) ? result : (string.Concat(result, " (", errorDescriptor, ")"));

                return new List<string> { result };
            }
            else
            {
                // Reached only when the message is non-null and details is null.
                var messageContent = errorRootObject?.error?.message;
                messageContent = string.IsNullOrWhiteSpace(errorDescriptor) ? messageContent : $"{messageContent} ({errorDescriptor})";

                return new List<string> { messageContent };
            }
        }
    }
}
