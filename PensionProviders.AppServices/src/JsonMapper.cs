/*
 * Converts between the JSON shapes exchanged with the pension service and the DTOs handed to
 * callers, with one static overload for each pair of types. Most mappers accept null input: the
 * ones that fill a DTO passed in leave it untouched, the ones that build an object return null,
 * and the header, summary and array mappers return an empty object or array. Nested values go
 * through the matching overloads, so a provider's properties and notification, or a summary's
 * validation results, are converted in the same pass. Enumerations defined twice, once here and
 * once in the interfaces namespace, are converted by numeric cast.
 */
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.DomainServices.Projections;
using SDK.AppServices.Mappers;
using System;
using System.Collections.Generic;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using Status = PensionProviders.AppServices.Interfaces.Status;
using PensionsProvider = PensionProviders.AppServices.Providers.Json.PensionSchemes;

namespace PensionProviders.AppServices
{
    internal class JsonMapper
    {
        /// <summary>
        /// Returns 0 for anything int.TryParse rejects: "42" gives 42, while null, "" or "4.5" all
        /// give 0, so a missing value cannot be told apart from a real zero.
        /// </summary>
        internal static int ToInt(string value)
        {
            int result;

            int.TryParse(value, out result);

            return result;
        }

        /// <summary>
        /// Records that the service accepted a request: status Accepted, the URL to poll, the
        /// request ID and the tracking progress. Elapsed seconds is text and goes through ToInt, so
        /// an unreadable value becomes 0; the other tracking fields are copied as they are.
        /// </summary>
        internal static void Map(StatusAcceptedResponse json, RequestStatusDTO dto)
        {
            if (json != null && dto != null)
            {
                dto.Status = Status.Accepted;
                dto.StatusUrl = json.statusUrl;
                dto.RequestId = json.requestId;
                dto.TrackingContent = new TrackingContentDTO
                {
                    PollingMillis = json.trackingContent.pollingMillis,
                    Phase = json.trackingContent.phase,
                    ElapsedSeconds = ToInt(json.trackingContent.elapsedSeconds),
                    RemainingSeconds = json.trackingContent.remainingSeconds
                };
            }
        }

        /// <summary>
        /// Fills a scheme DTO from the service's scheme JSON; EnumMapper converts the scheme type
        /// between the domain and API PensionTypes enumerations, and the other fields are copied
        /// unchanged.
        /// </summary>
        internal static void Map(PensionsProvider json, PDXSchemeDTO dto)
        {
            if (json != null && dto != null)
            {
                dto.PensionUID = json.uuid;
                dto.ProvidersReference = json.reference;
                dto.PensionDescription = json.description;
                dto.AdditionalData = json.AdditionalData;
                dto.PensionType = EnumMapper.Map<SDK.DomainServices.Interfaces.PensionTypes, SDK.API.Interfaces.Enumerations.PensionTypes>(json.type);
                dto.EmployeeContribution = json.employeeContribution;
                dto.EmployerContribution = json.employerContribution;
                dto.SalarySacrifice = json.salarySacrifice;
            }
        }

        internal static void Map(ImportSummary json, PDXImportSummaryDTO dto)
        {
            if (json != null && dto != null)
            {
                dto.PayrollId = json.PayrollId;
                dto.DateOfBirth = json.DateOfBirth;
                dto.EmployerReference = json.EmployerReference;
                dto.Forename = json.Forename;
                dto.Surname = json.Surname;
                dto.ImportType = json.ImportType;
                dto.NINumber = json.NINumber;
                dto.EnrolmentType = json.EnrolmentType;
                dto.AdditionalData = json.AdditionalData;
                dto.EffectiveDate = json.EffectiveDate;
                dto.PensionSchemes = json.PensionSchemes;
                dto.Filename = json.Filename;
                dto.ProvidersReference = json.ProvidersReference;
            }
        }

        /// <summary>
        /// On a nullable, json != null and HasValue test the same thing; the cast keeps the numeric
        /// value, so both PreviewFieldType enumerations must number their members the same way.
        /// </summary>
        internal static PensionProviders.AppServices.Interfaces.PreviewFieldType? Map(PensionProviders.AppServices.PreviewFieldType? json)
        {
            if (json != null && json.HasValue)
            {
                return (PensionProviders.AppServices.Interfaces.PreviewFieldType)json;
            }
            return null;
        }

        /// <summary>
        /// Unlike the Map overloads, always returns a HeaderDTO, with nothing copied when json is
        /// null, so callers never need a null check.
        /// </summary>
        internal static HeaderDTO MapHeader(Header json)
        {
            HeaderDTO dto = new HeaderDTO();

            if (json != null)
            {
                dto.Name = json.Name;
                dto.Type = null;
                dto.Type = Map(json.Type);
                dto.Validation = json.Validation;
                dto.ValidationMessage = json.ValidationMessage;
                dto.Key = json.Key;
                dto.DefaultValue = json.DefaultValue;
                dto.Readonly = json.Readonly;
                dto.FriendlyName = json.FriendlyName;
            }

            return dto;
        }

        /// <summary>
        /// Builds an employee summary from the service's export summary; the reference and full
        /// name come from the caller, not from the JSON. State always starts as NotReadyToProcess
        /// whatever the JSON holds, and both validation lists become arrays that are empty, never
        /// null, when absent. For null json an empty Summary comes back with the reference and name
        /// unset as well.
        /// </summary>
        internal static Summary Map(ExportSummary json, string fullName, int reference)
        {
            Summary summary = new Summary();

            if (json != null)
            {
                summary.Reference = reference;
                summary.FullName = fullName;
                summary.FileName = json.FileName;
                summary.PaymentPeriod = EnumMapper.Map<SDK.DomainServices.Interfaces.EmployeePaymentPeriod, SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod>(json.PaymentPeriod);
                summary.ProvidersReference = json.ProvidersReference;
                summary.PayrollId = json.PayrollId;
                summary.PayPeriodStart = json.PayPeriodStart;
                summary.EventType = json.EventType;
                summary.EmployerContribution = json.EmployerContribution;
                summary.MemberContribution = json.MemberContribution;
                summary.ExportId = json.ExportId;
                summary.State = ImportExportStateType.NotReadyToProcess;
                summary.AdditionalData = json.AdditionalData;
                summary.LogEntry = json.LogEntry;
                summary.ValidationResults = Map(json.ValidationResults);
                summary.ProviderValidationResults = Map(json.ProviderValidationResults);
                summary.PensionableEarnings = json.PensionableEarnings;
                summary.ActiveMembershipAchieved = json.ActiveMembershipAchieved;
                summary.DateOfBirth = json.DateOfBirth;
                summary.EnrolmentType = json.EnrolmentType;
                summary.PensionableEarningsAdjust = json.PensionableEarningsAdjust;
                summary.EmployerContributionAdjust = json.EmployerContributionAdjust;
                summary.MemberContributionAdjust = json.MemberContributionAdjust;
                summary.OptOutNotice = json.OptOutNotice;
                summary.ReducedPaymentReason = json.ReducedPaymentReason;
            }

            return summary;
        }

        /// <summary>
        /// Produces one DTO per field validation, in the same order, and each entry's own results
        /// go through the Map overload for their type; a null array gives an empty array.
        /// </summary>
        internal static PDXValidationResultDTO[] Map(ValidationResponse[] json)
        {
            List<PDXValidationResultDTO> results = new List<PDXValidationResultDTO>();

            if (json != null)
            {
                foreach (ValidationResponse item in json)
                {
                    PDXValidationResultDTO dto = new PDXValidationResultDTO
                    {
                        FieldName = item.FieldName,
                        FieldValue = item.FieldValue,
                        FieldValidationResults = Map(item.FieldValidationResults)
                    };

                    results.Add(dto);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// Copies each provider validation message field for field; a null array gives an empty
        /// array.
        /// </summary>
        internal static PDXProviderValidationResultDTO[] Map(SubmissionProviderValidationResponse[] json)
        {
            List<PDXProviderValidationResultDTO> results = new List<PDXProviderValidationResultDTO>();

            if (json != null)
            {
                foreach (SubmissionProviderValidationResponse item in json)
                {
                    PDXProviderValidationResultDTO dto = new PDXProviderValidationResultDTO
                    {
                        Severity = item.Severity,
                        Message = item.Message,
                        ApplicationCode = item.ApplicationCode,
                        Location = item.Location,
                        Parameters = item.Parameters,
                        Link = item.Link
                    };

                    results.Add(dto);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// Turns submission column descriptions into header DTOs; only the field type is converted,
        /// through its Map overload, and every other value is copied.
        /// </summary>
        internal static SubmissionHeaderDTO[] Map(Submission[] json)
        {
            List<SubmissionHeaderDTO> results = new List<SubmissionHeaderDTO>();

            if (json != null)
            {
                foreach (Submission item in json)
                {
                    SubmissionHeaderDTO dto = new SubmissionHeaderDTO
                    {
                        Name = item.Name,
                        Text = item.Text,
                        Constraint = item.Constraint,
                        Type = Map(item.Type),
                        Validation = item.Validation,
                        ValidationMessage = item.ValidationMessage,
                        DefaultValue = item.DefaultValue,
                        FriendlyName = item.FriendlyName,
                        Description = item.Description,
                        Format = item.Format,
                        Options = item.Options
                    };

                    results.Add(dto);
                }
            }

            return results.ToArray();
        }

        /// <summary>
        /// This overload and the next convert a provider description in opposite directions using
        /// the same fields, so a provider mapped out and back keeps its values; null stays null at
        /// every level, down to the notification status.
        /// </summary>
        internal static ProviderInfo Map(ProviderDTO value)
        {
            return value == null ? null : new ProviderInfo
            {
                name = value.name,
                description = value.description,
                url = value.url,
                iconUrl = value.iconUrl,
                friendlyName = value.friendlyName,
                properties = Map(value.properties)
            };
        }

        internal static ProviderDTO Map(ProviderInfo value)
        {
            return value == null ? null : new ProviderDTO
            {
                name = value.name,
                description = value.description,
                url = value.url,
                iconUrl = value.iconUrl,
                friendlyName = value.friendlyName,
                properties = Map(value.properties)
            };
        }

        /// <summary>
        /// The properties pair copies the two flags and passes the notification through its own
        /// pair of overloads.
        /// </summary>
        internal static Properties Map(PropertiesDTO value)
        {
            return value == null ? null : new Properties
            {
                online = value.Online,
                inEap = value.InEap,
                csNotification = Map(value.CsNotification)
            };
        }

        internal static PropertiesDTO Map(Properties value)
        {
            return value == null ? null : new PropertiesDTO
            {
                Online = value.online,
                InEap = value.inEap,
                CsNotification = Map(value.csNotification)
            };
        }

        internal static CsNotification Map(CsNotificationDTO value)
        {
            return value == null ? null : new CsNotification
            {
                message = value.Message,
                status = Map(value.Status)
            };
        }

        internal static CsNotificationDTO Map(CsNotification value)
        {
            return value == null ? null : new CsNotificationDTO
            {
                Message = value.message,
                Status = Map(value.status)
            };
        }

        /// <summary>
        /// The two CsNotificationStatus enumerations share a name but live in different namespaces;
        /// the numeric cast maps each member to the one with the same value, and the explicit
        /// nullable construction gives both branches of the conditional the same type.
        /// </summary>
        internal static PensionProviders.AppServices.CsNotificationStatus? Map(PensionProviders.AppServices.Interfaces.CsNotificationStatus? value)
        {
            return value == null ? null : new PensionProviders.AppServices.CsNotificationStatus?
            (
                (PensionProviders.AppServices.CsNotificationStatus)value
            );
        }

        internal static PensionProviders.AppServices.Interfaces.CsNotificationStatus? Map(PensionProviders.AppServices.CsNotificationStatus? value)
        {
            return value == null ? null : new PensionProviders.AppServices.Interfaces.CsNotificationStatus?
            (
                (PensionProviders.AppServices.Interfaces.CsNotificationStatus)value
            );
        }
    }
}
