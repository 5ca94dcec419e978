/*
 * Static checks that turn bad input DTOs, a missing connection and failed service replies into
 * entries on an IValidationCollection. The validation methods add zero or more
 * ValidationResultClientImpl entries and return nothing, so all outcomes are read from the
 * collection. The Dto overloads test required fields for null or empty, Connection probes
 * connectivity, and the Response overloads map HTTP status codes and service diagnoses onto
 * ValidationError codes, result types and messages.
 */
using Common.Services;
using Common.Services.Settings;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Providers;
using SDK.API.Interfaces;
using SDK.AppServices;
using System;
using System.Linq;
namespace PensionProviders.AppServices
{
    class Validate
    {
        /// <summary>
        /// Shown in place of the service's own text for 5xx replies, and when a failed Response
        /// carries no result text.
        /// </summary>
        private const string GenericErrorMessage = "The service encountered an unknown error.";
        /// <summary>
        /// Replaces the diagnosis message when the status code is 429.
        /// </summary>
        private const string TooManyRequests = "The service has timed out. Please try again later.";
        internal static void Dto(RegistrationDTO dto, IValidationCollection log)
        {
            if (dto == null)
            {
                log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.MissingInvalidData });
                return;
            }
            
            // Each missing field adds its own bare entry, so a DTO lacking both serial and account
            // numbers produces two entries; unlike GetMissingOrInvalidDataError these carry no
            // description or result type.
            if (string.IsNullOrEmpty(dto.SerialNumber))
                log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.MissingInvalidData });

            if (string.IsNullOrEmpty(dto.AccountNumber))
                log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.MissingInvalidData });
        }

        internal static void Dto(ExportStatusDTO dto, IValidationCollection log)
        { 
        }

        internal static void Dto(DriveInfoDTO dto, IValidationCollection log)
        {

            // All required fields fold into one condition, so at most one entry is added however
            // many are missing; the null test comes first so the property reads are
            // short-circuited.
            if (dto == null || string.IsNullOrEmpty(dto.AccessToken) || string.IsNullOrEmpty(dto.DatasetID) || string.IsNullOrEmpty(dto.DriveFolder))
                log.Add(GetMissingOrInvalidDataError());

        }

        internal static void Dto(ExportTypeDTO dto, IValidationCollection log)
        {
            if (dto == null || string.IsNullOrEmpty(dto.AccessToken) || string.IsNullOrEmpty(dto.DatasetID) || string.IsNullOrEmpty(dto.DriveFolder))
                log.Add(GetMissingOrInvalidDataError());
        }

        internal static void Dto(ExportDTO dto, IValidationCollection log)
        {
            if (dto == null || string.IsNullOrEmpty(dto.AccessToken) || string.IsNullOrEmpty(dto.DataSetId) || string.IsNullOrEmpty(dto.DriveFolder))
            {
                log.Add(GetMissingOrInvalidDataError());
            }
            else
            {
                // Provider is checked only when the base fields pass, so one call never adds both
                // errors.
                if(string.IsNullOrEmpty(dto.Provider))
                    log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.MissingInvalidData, Description = "Provider name not found." });
            }
        }

        internal static void Dto(PreviewDTO dto, IValidationCollection log)
        {
            if (dto == null || string.IsNullOrEmpty(dto.AccessToken) || string.IsNullOrEmpty(dto.DataSetId) || string.IsNullOrEmpty(dto.DriveFolder))
            {
                log.Add(GetMissingOrInvalidDataError());
            }
            else
            {
                if (string.IsNullOrEmpty(dto.Provider))
                    log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.MissingInvalidData, Description = "Provider name not found." });
            }
        }

        internal static void Dto(RequestStatusDTO dto, IValidationCollection log)
        {
            if (dto == null || string.IsNullOrEmpty(dto.AccessToken) || string.IsNullOrEmpty(dto.StatusUrl))
                log.Add(GetMissingOrInvalidDataError());
        }

        internal static void Dto(DriveUploadJsonDTO dto, IValidationCollection log)
        {
            if (dto == null || string.IsNullOrEmpty(dto.DataSetId))
                log.Add(GetMissingOrInvalidDataError());
        }

        /// <summary>
        /// Here Provider is part of the single condition, so its absence gives the generic message
        /// rather than "Provider name not found."
        /// </summary>
        internal static void Dto(ImportDTO dto, IValidationCollection log)
        {
            if (dto == null || string.IsNullOrEmpty(dto.AccessToken)
                    || string.IsNullOrEmpty(dto.DatasetID) || string.IsNullOrEmpty(dto.DriveFolder)
                     || string.IsNullOrEmpty(dto.Provider))
                log.Add(GetMissingOrInvalidDataError());
        }

        /// <summary>
        /// Builds a new ConnectionManager on each call and records an Error when it reports no
        /// internet connection.
        /// </summary>
        internal static void Connection(IValidationCollection log)
        {
            if (!new ConnectionManager().HasInternetConnection())
                log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.NoInternetConnection,
                    ResultType = ValidationResultType.Error,
                    Description = "No internet connection."
                });
        }


        internal static void Response(RegistrationResponse json, IValidationCollection log)
        {
            // A reply with no tokenId counts as a failed registration, the same as no reply at
            // all.
            if (json == null || string.IsNullOrEmpty(json.tokenId))
                log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.CannotRegisterSolution, Description = "Cannot register with the service" });
        }

        internal static void Response(SupportedProviders json, IValidationCollection log, int? errorCode = null)
        {
            // Null, missing or empty provider data all give one NoProvidersAvailable entry.
            if (json == null || json.data == null || json.data.Length == 0)
                log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.NoProvidersAvailable, Description = "No providers currently available" });
        }
        private static bool IsError(Diagnosis diagnosis)
        {
            // Lower-casing makes the match case-insensitive, so "ERROR" and "Error" both count.
            return diagnosis != null && !string.IsNullOrEmpty(diagnosis.severity) && diagnosis.severity.ToLower() == "error";
        }

        /// <summary>
        /// Adds one entry per diagnosis, with code and text chosen from the HTTP status passed in;
        /// a null reply or null diagnoses list adds nothing.
        /// </summary>
        internal static void Response(ErrorInfo json, IValidationCollection log, int? errorCode = null)
        {
            if (json != null && json.diagnoses != null)
            {
                foreach (Diagnosis d in json.diagnoses)
                {
                    int code = 0;
                    string description = d.message;
                    // Order matters: 401, 403 and 429 sit inside the 4xx range, so they are tested
                    // before the general client-error branch. For example 429 gives
                    // ServiceUnAvailable with the fixed timeout text, 404 gives MissingInvalidData
                    // with the diagnosis text, 302 keeps 302, and a null code stays 0 because
                    // every comparison with null is false.
                    if (errorCode == 401 || errorCode == 403)
                    {
                        code = (int)ValidationError.NotAuthorisedRegister;
                    }
                    else if (errorCode == 429)
                    {
                        description = TooManyRequests;
                        code = (int)ValidationError.ServiceUnAvailable;
                    }
                    else if (IsServer5xxError(errorCode))
                    {
                        description = GenericErrorMessage;
                        code = (int)ValidationError.ServiceUnAvailable;
                    }
                    else if (IsClient4xxError(errorCode))
                    {
                        code = (int)ValidationError.MissingInvalidData;
                    }
                    else if (errorCode != null)
                        code = errorCode.Value;
                    
                    // Severity decides between Error and Warning; the diagnosis applicationCode
                    // goes into DebugInformation.
                    log.Add(new ValidationResultClientImpl { Id = code, Description = description, 
                            ResultType = IsError(d) ? ValidationResultType.Error : ValidationResultType.Warning, DebugInformation = d.applicationCode });
                }
            }
        }

        internal static void Response(StatusAcceptedResponse json, IValidationCollection log, int? errorCode = null)
        {

        }

        /// <summary>
        /// A null response is logged as missing data; otherwise only Unknown, 4xx and 5xx statuses
        /// add entries, so 2xx and 3xx add nothing.
        /// </summary>
        internal static void Response(Response response, IValidationCollection log)
        {
            if (response == null)
            {
                log.Add(new ValidationResultClientImpl { Id = (int)ValidationError.MissingInvalidData});
            }
            else
            {
                if (response.status == HttpStatus.Unknown || IsServer5xxError((int)response.status) || IsServer4xxError((int)response.status))
                {
                    if (response.PDXDiagnosesErrors == null || !response.PDXDiagnosesErrors.Any())
                    {
                        // With no diagnoses, one Error entry uses the status as its Id; for
                        // example Result "Not Found" with 404 gives "Not Found (404)", and an
                        // empty Result gives the generic message.
                        log.Add(new ValidationResultClientImpl
                        {
                            Id = (int)response.status
                            , Description = string.IsNullOrEmpty(response.Result) ? GenericErrorMessage : (response.Result + " (" + (int)response.status + ")")
                            , ResultType = ValidationResultType.Error
                        });
                    }
                    else
                    {
                        foreach (var error in response.PDXDiagnosesErrors)
                        {
                            var code = 0;
                            // Two known application codes map to their own ValidationError values;
                            // any other uses the HTTP status as Id.
                            switch (error.applicationCode)
                            {
                                case "DatasetNotFound":
                                    code = (int)ValidationError.DatasetNotFound;
                                    break;
                                case "NoProviderAccount":
                                    code = (int)ValidationError.NoProviderAccount;
                                    break;
                                default:
                                    code = (int)response.status;
                                    break;
                            }
                            // A case-insensitive severity of "error" gives Error; anything else,
                            // including empty, gives Information, not the Warning used for
                            // ErrorInfo diagnoses.
                            log.Add(new ValidationResultClientImpl { Description = error.message, Id = code
                            , ResultType = !string.IsNullOrEmpty(error.severity) && string.Compare(error.severity, "error", StringComparison.InvariantCultureIgnoreCase) == 0 ? ValidationResultType.Error : ValidationResultType.Information
                            });
                        }
                    }
                }
            }
        }

        private static bool IsServer4xxError(int? status)
        {
            // Lifted comparison: a null status makes both bounds false, so null is never in range;
            // 400 counts, 500 does not.
            return (status >= 400 && status < 500);
        }

        private static bool IsServer5xxError(int? status)
        {
            return (status >= 500 && status < 600);
        }

        private static bool IsClient4xxError(int? status)
        {
            return (status >= 400 && status < 500);
        }

        private static object TryParse(string result)
        {
            try
            {
                var errorInfo = result.FromJson<ErrorInfo>(false);
                if (errorInfo != null)
                    return errorInfo;
                var statusAcceptedResponse = result.FromJson<StatusAcceptedResponse>(false);
                if (statusAcceptedResponse != null)
                    return statusAcceptedResponse;
            }
            catch
            {
            }
            return null;
        }

        /// <summary>
        /// A fresh instance each call, so separate collections never share one entry object.
        /// </summary>
        private static ValidationResultClientImpl GetMissingOrInvalidDataError()
        {
            return new ValidationResultClientImpl { Id = (int)ValidationError.MissingInvalidData, ResultType = ValidationResultType.Error, Description = "Missing or invalid data." };
        }
    }
}
