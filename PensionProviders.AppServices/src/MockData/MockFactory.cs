/*
 * Builds fixed sample DTOs for import and export status screens without touching any data source.
 * The Build methods call CreateExportStatus, which calls CreatePreviewResults. That in turn fills
 * headers, submissions and summaries, and CreateSummary adds provider errors on request. The
 * ImportExportStateType passed down the chain decides whether summaries carry filled additional
 * data and error entries. No state is shared between calls; each method returns newly created
 * lists and objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;

namespace PensionProviders.AppServices.MockData
{
    public static class MockFactory
    {
        /// <summary>
        /// Copies each argument into the matching DTO property; every caller in this class passes
        /// null for parameters and link.
        /// </summary>
        public static PDXProviderValidationResultDTO CreateCoreValidationResult(string severity, string message, string applicationCode, string location, object[] parameters, string link)
        {
            return new PDXProviderValidationResultDTO()
                       {
                           Severity = severity,
                           Message = message,
                           ApplicationCode = applicationCode,
                           Location = location,
                           Parameters =  parameters,
                           Link = link
                       };
        }

        /// <summary>
        /// Groups the findings for one field under its name and value.
        /// </summary>
        public static PDXValidationResultDTO CreateValidationResult(string fieldname, string fieldValue, ICollection<PDXProviderValidationResultDTO> fieldValidationResults)
        {
            return new PDXValidationResultDTO()
                       {
                           FieldName = fieldname,
                           FieldValue = fieldValue,
                           FieldValidationResults = fieldValidationResults
                       };
        }

        /// <summary>
        /// Produces two field-level results, Postcode and PaySrc, each holding one FieldMissing
        /// error with the same location value.
        /// </summary>
        public static PDXValidationResultDTO[] CreateValidationResults()
        {
            var fr1 = new List<PDXProviderValidationResultDTO>()
                          {
                              CreateCoreValidationResult("Error", "The field Postcode is missing from the data.", "FieldMissing","NX424056B",null,null)
                          };

            var fr2 = new List<PDXProviderValidationResultDTO>
                          {
                              CreateCoreValidationResult("Error", "The field PaySrc is missing from the data.", "FieldMissing","NX424056B",null,null)
                          };

            var frs = new List<PDXValidationResultDTO>();
            // FieldValue is null because the sample reports the field as missing from the data.
            var vr1 = CreateValidationResult("Postcode",null,fr1);
            var vr2 = CreateValidationResult("PaySrc",null,fr2);
            frs.Add(vr1);
            frs.Add(vr2);

            return frs.ToArray();
        }

        /// <summary>
        /// Two provider-side errors with empty location and their own application codes;
        /// CreateSummary attaches these when addErrors is true.
        /// </summary>
        public static PDXProviderValidationResultDTO[] CreateProviderValidationResults()
        {
            var results = new List<PDXProviderValidationResultDTO>
                              {
                                  CreateCoreValidationResult("Error", "You've already enrolled this member using this enrolment type. If you enrolled this member before and their enrolment status has changed then please choose the appropriate enrolment type and try again.","IFC01802","",null,null),
                                  CreateCoreValidationResult("Error", "You've already enrolled this member in NEST. If this member's enrolment status has since changed then please choose the appropriate enrolment type and try again. The start date for this new enrolment must be later than the start date for the previous enrolment.","IFC01839","",null,null)
                              };

            return results.ToArray();
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can iterate without a null check.
        /// </summary>
        public static PDXProviderValidationResultDTO[] CreateSubmissionProviderValidationResults()
        {
            var results = new List<PDXProviderValidationResultDTO>
                              {
                              };

            return results.ToArray();
        }
        /// <summary>
        /// Returns nine column headers in display order. The first six set only Name; the last
        /// three also set a TextBox type, an encoded validation pattern, a message and a Key.
        /// </summary>
        public static HeaderDTO[] CreateHeaders()
        {
            var headers = new List<HeaderDTO>
                              {
                                  new HeaderDTO()
                                      {
                                          // Headers without Type, Validation or Key leave those
                                          // properties at their defaults.
                                          Name = "SchemeIdentifier"
                                      },
                                  new HeaderDTO()
                                      {
                                          Name = "PayrollId"
                                      },
                                  new HeaderDTO()
                                      {
                                          Name = "PayPeriodStart",
                                      },
                                  new HeaderDTO()
                                      {
                                          Name = "EventType"
                                      },
                                  new HeaderDTO()
                                      {
                                          Name = "EmployerContribution",                                      
                                      },
                                  new HeaderDTO()
                                      {
                                          Name = "MemberContribution",                                      
                                      },
                                  new HeaderDTO
                                      {
                                          Name = "Group",
                                          Type = Interfaces.PreviewFieldType.TextBox,
                                          Validation = "XlthLXpBLVowLTldWzAtOUEtWmEteiMkJTpfQCA9IS8nKClbXF17fT9cLSorLiYiXXsxLDM5fSQ=",
                                          ValidationMessage = "Should be between 1 and 40 characters, with the following characters allowed: alpha-numeric, quote, apostrophe, #$%&()[]{}-*+.:/=?@ !_",
                                          Key = "grp"
                                      },
                                  new HeaderDTO        {
                                          Name = "PaySrc",
                                          Type = Interfaces.PreviewFieldType.TextBox,
                                          Validation = "XlthLXpBLVowLTldWzAtOUEtWmEteiMkJTpfQCA9IS8nKClbXF17fT9cLSorLiYiXXsxLDM5fSQ=",
                                          ValidationMessage = "Should be between 1 and 40 characters, with the following characters allowed: alpha-numeric, quote, apostrophe, #$%&()[]{}-*+.:/=?@ !_",
                                          Key = "ps"
                                      },
                                  new HeaderDTO
                                      {
                                          Name = "OptOutReferenceNumber",
                                          Type = Interfaces.PreviewFieldType.TextBox,
                                          Validation = "Xig/Oi4pezEsMjB9JA===",
                                          ValidationMessage = "Should be between 1 and 20 characters.",
                                          Key = "grp"
                                      }
                              };

            return headers.ToArray();
        }

        public static SubmissionHeaderDTO[] CreateSubmissions()
        {
            var submissions = new List<SubmissionHeaderDTO>
                                  {
                                  };

            // An empty array, like CreateSubmissionProviderValidationResults, so Submissions is
            // never null.
            return submissions.ToArray();
        }

        public static Summary CreateSummary(string fileName, DateTime dob, EmployeePaymentPeriod paymentPeriod, decimal? pensionableEarnings, string schemeIdentifier, string payrollID, DateTime payPeriodStart, string eventType, decimal? employerContribution, decimal? memberContribution, Dictionary<string, object> addtionalData, bool addErrors)
        {
            var summary = new Summary
            {
                FileName =  fileName,
                PayrollId = payrollID,
                PayPeriodStart = payPeriodStart,
                EventType = eventType,
                EmployerContribution =  employerContribution,
                MemberContribution = memberContribution,
                AdditionalData = addtionalData
            };

            // When addErrors is false, ProviderValidationResults keeps its default value.
            if (addErrors)
            {
                summary.ProviderValidationResults = CreateProviderValidationResults();
            }

            return summary;
            
        }

        public static Summary[] CreateSummaries(string filename, ImportExportStateType state)
        {
            
            var summaries = new List<Summary>();

            var additionalData = new Dictionary<string, object>();
            // Created state yields keys with null values, any other state yields sample values, so
            // both dictionaries hold the same two keys.
            if(state == ImportExportStateType.Created)
            {
                additionalData.Add("Group", null);
                additionalData.Add("PaySrc", null);
            }
            else
            {
                additionalData.Add("Group", "tax mthly");
                additionalData.Add("PaySrc", "src1");                
            }

            // For example, Created gives false (no errors), while AwaitingConfirmation, Processed
            // and Error give true.
            var useErrors = state != ImportExportStateType.Created;

            // Builds a single summary; the numeric literals 0 convert to the decimal? contribution
            // and earnings parameters.
            summaries.Add(
                CreateSummary(
                    "CS_EMP123456789_null_null_W9_Monthly_2015_09_18_13_34_11.csv",
                    new DateTime(1990, 1, 1), 
                    EmployeePaymentPeriod.Monthly, 
                    0, 
                    "EMP000037015",
                    "E24906C68EA276F5", 
                    new DateTime(2015, 11, 6), 
                    "PensionEnrolments", 
                    0,
                    0,
                    additionalData,
                    useErrors
                    )
                );

            return summaries.ToArray();
        }

        /// <summary>
        /// Wraps one PreviewResultDTO in an array; state flows into CreateSummaries and onto the
        /// result.
        /// </summary>
        private static PreviewResultDTO[] CreatePreviewResults(string filename, string provider, ImportExportRequestType type, DateTime lastUpdated, ImportExportStateType state)
        {
            var results = new List<PreviewResultDTO>();
            var summaries = new PreviewResultDTO();
            
            summaries.Headers = CreateHeaders();
            summaries.Submissions = CreateSubmissions();
            summaries.Summaries = CreateSummaries(filename, state);
            summaries.Provider = provider;
            summaries.ExportType = type;
            // Export requests get a fixed progress message; imports get an empty string rather
            // than null.
            summaries.StatusDescription = type == ImportExportRequestType.Export ? "Submission received by provider.  Check back later for progress" : String.Empty;
            summaries.CreationDate = lastUpdated;
            summaries.State = state;
            results.Add(summaries);

            return results.ToArray();
        }

        /// <summary>
        /// The provider string fills both name and friendlyName of the ProviderDTO, and the state
        /// is set on the status and its preview data alike.
        /// </summary>
        private static ExportStatusDTO CreateExportStatus(string filename, string provider, int exportgroupid, string status, DateTime lastUpdated, ImportExportRequestType type, ImportExportStateType state)
        {
            return  new ExportStatusDTO()
                        {
                            State = state,
                            PreviewDatas = CreatePreviewResults(filename, provider, type, lastUpdated, state),
                            Provider = new ProviderDTO()
                                              {
                                                  name = provider,
                                                  friendlyName = provider
                                              }
                        };
        }

        /// <summary>
        /// Two Created entries, one export and one import, so their summaries carry null additional
        /// data and no provider errors.
        /// </summary>
        public static ICollection<ExportStatusDTO> BuildSendStatus()
        {
            var import    = CreateExportStatus("123.csv", "Nest", 123, "File with provider", new DateTime(2015, 9, 1, 6, 0, 0), ImportExportRequestType.Export, ImportExportStateType.Created);
            var import1   = CreateExportStatus("789.csv", "Nest", 123, "File with provider", new DateTime(2015, 9, 3, 6, 0, 0), ImportExportRequestType.Import, ImportExportStateType.Created);
            return new List<ExportStatusDTO>()
                       {
                           import, import1
                       };
        }

        /// <summary>
        /// AwaitingConfirmation is not Created, so both entries get sample Group and PaySrc values
        /// and the two provider errors.
        /// </summary>
        public static ICollection<ExportStatusDTO> BuildConfirmationStatus()
        {
            var import    = CreateExportStatus("123.csv", "Nest", 123, "File with provider", new DateTime(2015, 9, 1, 6, 0, 0), ImportExportRequestType.Export, ImportExportStateType.AwaitingConfirmation);
            var import1   = CreateExportStatus("789.csv", "Nest", 789, "File with provider", new DateTime(2015, 9, 3, 6, 0, 0), ImportExportRequestType.Import, ImportExportStateType.AwaitingConfirmation);
            return new List<ExportStatusDTO>()
                       {
                           import, import1
                       };
        }

        /// <summary>
        /// Three Processed entries, two exports and one import, each with filled data and provider
        /// errors.
        /// </summary>
        public static ICollection<ExportStatusDTO> BuildHistoryStatus()
        {

            var import    = CreateExportStatus("123.csv", "Nest", 123, "File with provider", new DateTime(2015, 9, 1, 6, 0, 0), ImportExportRequestType.Export, ImportExportStateType.Processed);
            var import1   = CreateExportStatus("456.csv", "Nest", 456, "File with provider", new DateTime(2015, 9, 2, 6, 0, 0), ImportExportRequestType.Export, ImportExportStateType.Processed);
            var import2   = CreateExportStatus("789.csv", "Nest", 789, "File with provider", new DateTime(2015, 9, 3, 6, 0, 0), ImportExportRequestType.Import, ImportExportStateType.Processed);
            return new List<ExportStatusDTO>()
                       {
                           import,
                           import1,
                           import2
                       };
        }

        /// <summary>
        /// A single export in Error state, again with filled data and provider errors.
        /// </summary>
        public static ICollection<ExportStatusDTO> BuildErrorStatus()
        {
            var import    = CreateExportStatus("123.csv", "Nest", 123, "File with provider", new DateTime(2015, 9, 1, 6, 0, 0), ImportExportRequestType.Export, ImportExportStateType.Error);

            return new List<ExportStatusDTO>()
                       {
                           import
                       };
        }

        /// <summary>
        /// Only the Created entries from BuildSendStatus are wrapped; the other Build methods are
        /// not included.
        /// </summary>
        public static IResult<ICollection<ExportStatusDTO>> BuildExportStatus()
        {
            var importExports = new List<ExportStatusDTO>();
            importExports.AddRange(BuildSendStatus());
            return new Result<ICollection<ExportStatusDTO>>()
            {
                Data = importExports
            };
        }

        /// <summary>
        /// One fixed import summary. Filename, employer reference, additional data and both
        /// validation lists are null, and EnrolmentType is 0.
        /// </summary>
        public static IResult<ICollection<PDXImportSummaryDTO>> BuildImportStatus()
        {
            var importSummaries = new List<PDXImportSummaryDTO>();

            var importSummary = new PDXImportSummaryDTO
                                    {
                                        AdditionalData = null,
                                        PayrollId = "E24906C68EA276F5",
                                        DateOfBirth = new DateTime(1971,10,10), 
                                        EmployerReference = null, 
                                        Forename = "David",
                                        ImportType = "PensionStoppedContributions",
                                        NINumber = "NX515253A", 
                                        Surname = "Ginola",
                                        PensionSchemes = new List<string>{"4f857fb6-08e5-409e-bb3b-416b710e61e4"}.ToArray(),
                                        EnrolmentType = 0, 
                                        Filename = null, 
                                        ProviderValidationResults = null, 
                                        ValidationResults = null, 
                                        EffectiveDate = new DateTime(2015,11,16),
                                        ProvidersReference = "EMP000027009"
                                    };

            importSummaries.Add(importSummary);

            return new Result<ICollection<PDXImportSummaryDTO>>
            {
                Data = importSummaries
            };
        }
    }
}
