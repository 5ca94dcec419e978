/*
 * Turns exceptions from web and API calls into entries in a validation collection. HandleException
 * picks a path by exception type. A WebException response is read for diagnoses and status,
 * ApiException content is parsed for a title, a 409 conflict or a generic error body, and any
 * other exception becomes a 500 entry. HandleConflictException and HandleGenericException can also
 * be called on their own; each returns false without logging when the exception or its JSON body
 * does not fit, so the caller can try the next option.
 */
using ESSClient.Client;
using ExportDocuments.AppServices.Service.ESS;
using SDK.API.Interfaces;
using SDK.AppServices;
using System;
using System.Net;
using System.Text;

namespace ExportDocuments.AppServices.Service.ESS.Utilities
{
    public static class HandleServiceExceptions
    {
        /// <summary>
        /// Handles only a 409 whose body parses as a conflict error. It logs a
        /// ConflictValidationResult whose Data holds the ids from the body, the shape BatchInsert
        /// looks for when it moves conflicting items to Update; Data stays null when the body lists
        /// no ids.
        /// </summary>
        public static bool HandleConflictException(ApiException apiException, IValidationCollection log)
        {
            if (apiException == null || apiException.ErrorCode != 409)
            {
                return false;
            }

            var errorObject = Common.Services.Convert.FromJson<ConflictRootObjectError>(apiException.ErrorContent as string);
            if (errorObject == null)
            {
                return false;
            }

            var validationResult = new ConflictValidationResult<string>
            {
                Id = 409,
                ResultType = ValidationResultType.Error,
            };
            validationResult.Description = errorObject?.error?.message;
            if (errorObject?.error?.data != null)
            {
                validationResult.Data = new System.Collections.Generic.List<string>();
                validationResult.Data.AddRange(errorObject?.error?.data);
            }

            log.Add(validationResult);
            return true;
        }

        /// <summary>
        /// Accepts any status code, but only when the body parses and contains an error message.
        /// The description is the message and each detail, each followed by a line break; with
        /// details a and b and the descriptor Upload, " (Upload)" comes after the last break. The
        /// entry's Id is the exception's ErrorCode.
        /// </summary>
        public static bool HandleGenericException(ApiException apiException, IValidationCollection log, string errorDescriptor = null)
        {
            if (apiException == null)
            {
                return false;
            }

            var errorObject = Common.Services.Convert.FromJson<GenericErrorRootObject>(apiException.ErrorContent as string);
            if (errorObject == null)
            {
                return false;
            }

            if (errorObject == null || errorObject?.error?.message == null)
            {
                return false;
            }

            var sb = new StringBuilder(errorObject?.error?.message + "\r\n");

            if (errorObject?.error?.details != null)
            {
                foreach (var item in errorObject?.error?.details)
                {
                    sb.AppendLine(item);
                }
            }

            var msg = sb.ToString();

            log.Add
            (
                new ValidationResultClientImpl
                {
                    Id = apiException.ErrorCode,
                    ResultType = ValidationResultType.Error,
                    Description = (!string.IsNullOrEmpty(errorDescriptor)) ? msg + " (" + errorDescriptor + ")" : msg
                }
            );
            return true;
        }


        /// <summary>
        /// Each branch returns after logging, so one exception yields a single entry, except a
        /// WebException whose body has diagnoses, which yields one entry per diagnosis plus a
        /// status entry.
        /// </summary>
        public static void HandleException(Exception e, IValidationCollection log, string errorDescriptor = null)
        {
            if (e is WebException we)
            {
                var webResponse = we.Response as HttpWebResponse;

                if (webResponse != null)
                {

                    // Each diagnosis in the JSON body becomes an entry with the HTTP status as its
                    // Id, and severity, application code and SData code go into DebugInformation,
                    // shown as empty text when missing.
                    var dataStream = webResponse.GetResponseStream();
                    if (dataStream != null)
                    {
                        using (var reader = new System.IO.StreamReader(dataStream))
                        {
                            // Read the content.
                            var ei = Common.Services.Convert.FromJson<Common.Services.ErrorInfo>(reader.ReadToEnd());

                            if (ei != null && ei.diagnoses != null)
                            {
                                foreach (var item in ei.diagnoses)
                                {
                                    log.Add
                                    (
                                        new ValidationResultClientImpl
                                        {
                                            Id = (int)webResponse.StatusCode,
                                            ResultType = GetResultTypeFromHttpStatusCode(webResponse.StatusCode),
                                            Description = item.message,
                                            DebugInformation = "Severity: " + (item?.severity ?? string.Empty) + ", Application Code: " + (item?.applicationCode ?? string.Empty) + ", SData Code: " + (item?.sdataCode ?? string.Empty)
                                        }
                                    );
                                }
                            }
                        }
                    }

                    // The status entry is added whether or not the body held any diagnoses.
                    log.Add(
                        new ValidationResultClientImpl
                        {
                            Id = (int)webResponse.StatusCode,
                            ResultType = GetResultTypeFromHttpStatusCode(webResponse.StatusCode),
                            Description = webResponse.StatusDescription
                        }
                    );
                    return;
                }

                // A secure channel failure has no response here, so it is logged under a fixed
                // 403.
                if (we.Status == WebExceptionStatus.SecureChannelFailure)
                {
                    log.Add(
                        new ValidationResultClientImpl
                        {
                            Id = 403,
                            ResultType = ValidationResultType.Error,
                            Description = we.InnerException?.Message ?? we.Message
                        }
                    );
                    return;
                }

                // Other failures without a response use the numeric WebExceptionStatus value as
                // the Id rather than an HTTP code.
                log.Add(
                    new ValidationResultClientImpl
                    {
                        Id = (int)we.Status,
                        ResultType = ValidationResultType.Error,
                        Description = we.InnerException?.Message ?? we.Message
                    }
                );
                return;
            }

            if (e is ApiException ae)
            {
                // The description starts as the exception's message, preferring the inner one, and
                // is replaced only when ErrorContent is a string.
                string descr = ae.InnerException?.Message ?? ae.Message;
                if (ae.ErrorContent != null && ae.ErrorContent is string)
                {
                    string content = ae.ErrorContent as string;
                    EssCompanyService.ApiExceptionErrorContent apEC = Common.Services.Convert.FromJson<EssCompanyService.ApiExceptionErrorContent>(content);
                    // A body with a non-empty Title takes priority: the conflict and generic
                    // handlers are skipped and the title goes into the final entry.
                    if (!string.IsNullOrEmpty(apEC?.Title))
                    {
                        descr = apEC?.Title ?? "";
                    }
                    else
                    {
                        bool handled = HandleConflictException(ae, log);
                        if (handled)
                        {
                            return;
                        }

                        handled = HandleGenericException(ae, log, errorDescriptor);
                        if (handled)
                        {
                            return;
                        }
                        // If neither handler accepted the body, the raw content becomes the
                        // description with surrounding double quotes trimmed, so a quoted JSON
                        // string such as "Not found" becomes Not found; an empty body keeps the
                        // exception message.
                        if (!string.IsNullOrEmpty(content))
                        {
                            if (content.StartsWith("\"") && content.EndsWith("\""))
                            {
                                content = content.TrimStart('"').TrimEnd('"');
                            }
                            descr = content ?? "";
                        }
                    }
                }
                // When errorDescriptor is given, it is appended in parentheses, so Timeout with
                // descriptor Upload becomes "Timeout (Upload)".
                log.Add
                (
                    new ValidationResultClientImpl
                    {
                        Id = ae.ErrorCode,
                        ResultType = ValidationResultType.Error,
                        Description = (!string.IsNullOrEmpty(errorDescriptor)) ? descr + " (" + errorDescriptor + ")" : descr
                    }
                );
                return;
            }

            // Exceptions of any other type are logged under a fixed 500, preferring the inner
            // exception's message.
            log.Add(
                new ValidationResultClientImpl
                {
                    Id = 500,
                    ResultType = ValidationResultType.Error,
                    Description = e.InnerException?.Message ?? e.Message
                }
            );            
        }

        /// <summary>
        /// Only 200, 201, 202 and 204 map to Information. 401, 403 and 404 return Error directly,
        /// and every other code, such as 409 or 500, falls through to Error.
        /// </summary>
        private static ValidationResultType GetResultTypeFromHttpStatusCode(HttpStatusCode statusCode)
        {
            switch (statusCode)
            {
                case HttpStatusCode.Unauthorized:
                case HttpStatusCode.Forbidden:
                case HttpStatusCode.NotFound:
                    return ValidationResultType.Error;
            }

            if (statusCode == HttpStatusCode.OK ||
                statusCode == HttpStatusCode.Created ||
                statusCode == HttpStatusCode.Accepted ||
                statusCode == HttpStatusCode.NoContent)
            {
                return ValidationResultType.Information;
            }

            return ValidationResultType.Error;
        }
    }
}
