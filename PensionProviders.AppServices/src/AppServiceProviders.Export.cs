/*
 * Builds preview results from stored export submissions and runs the export, status-polling and
 * cleanup operations for pension providers. ExportV2 patches user edits of summary additional data
 * into the stored export response. It uploads that response as a delta JSON file to the drive
 * folder and then runs an export command. CheckServiceStatus polls in-progress export events,
 * saves any returned files, and always reloads historical exports afterwards. The other public
 * methods delete finished drive folders with their events, delete failed employee history, set
 * employee states by hand, or record a manual completion. Each operation opens its own Persister
 * scope, and the remote commands share Token, Profiler and RuntimeSettings.Instance.serviceurl.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Reflection;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using PensionProviders.AppServices.Providers;
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.AppServices.Providers.Request_Commands;
using PensionProviders.DomainServices;
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using Common.Services;
using Common.Services.Extensions;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using DateTime = System.DateTime;
using Type = System.Type;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// the <see cref="AppServiceProviders"/> is the service controller for
    /// Pension Providers.
    /// </summary>
    public partial class AppServiceProviders : BaseAppServices, IAppServiceProviders
    {
        #region Export
        #region private
        /// <summary>
        /// Maps for historical exports.
        /// </summary>
        /// <param name="submission">The submission.</param>
        /// <param name="submissionEmployees">The submission employees.</param>
        /// <returns></returns>
        private PreviewResultDTO[] MapForHistoricalExports(ExportSubmission submission, ICollection<ExportEmployee> submissionEmployees)  
        {
            // Holds one PreviewResultDTO per distinct grouping key, in the order the keys first
            // appear among the employees.
            var retValue = new List<PreviewResultDTO>();
            IEnumerable<string> distinctFilesOrReferences;

            // The grouping key depends on the provider. For "smart" (compared in lower case)
            // employees are grouped by ProvidersReference; every other provider groups by
            // FileName.
            if(submission.Provider.ToLower() == "smart")
            {
                //for this provider we distinct by references not the fileName
                distinctFilesOrReferences = submissionEmployees.Select(e => e.ProvidersReference).Distinct();
            }
            else
            {
                distinctFilesOrReferences = submissionEmployees.Select(e => e.FileName).Distinct();
            }

            // The submission's stored JSON is read back as the export response. Every later use
            // checks it for null, so a submission without usable JSON still gives previews built
            // only from the employee rows.
            var exportResponse = Common.Services.Convert.FromJson<ExportResponse>(submission.JsonData, false);

            foreach (var distinctItem in distinctFilesOrReferences)
            {
                // An employee joins a group when either its FileName or its ProvidersReference
                // equals the key, ignoring case. For example, key "a.csv" matches an employee
                // whose FileName is "A.CSV". This is a deferred query, so it is re-evaluated by
                // Any and again by the foreach below.
                var employeesPerFile = submissionEmployees.Where(e => string.Compare(e.FileName, distinctItem, StringComparison.OrdinalIgnoreCase) == 0
                    || string.Compare(e.ProvidersReference, distinctItem, StringComparison.OrdinalIgnoreCase) == 0);

                // The friendly name comes from the cached session providers by exact,
                // case-sensitive name. When there is no cache or no match, the raw provider name
                // is shown instead.
                ProviderInfo sessionProvider = null;

                if(CachedSessionProviders != null)
                {
                    sessionProvider = CachedSessionProviders.FirstOrDefault(p => p.name == submission.Provider);
                }

                var providerInfo =new PreviewResultDTO()
                {
                    Provider = submission.Provider,
                    ProviderFriendlyName = sessionProvider != null ? sessionProvider.friendlyName : submission.Provider
                };

                // When a group has no employees, the DTO is still added below, carrying only
                // Provider and ProviderFriendlyName.
                if (employeesPerFile.Any())
                {
                    var summaryList = new List<Summary>();
                    
                    foreach (var employee in employeesPerFile)
                    {
                        var summary = new Summary();

                        // A null employee still adds an empty Summary to the list, so the summary
                        // count always equals the number of employees in the group.
                        if(employee != null)
                        {
                            summary.Reference = employee.Reference;
                            summary.FullName = employee.FullName;                           
                            summary.FileName = employee.FileName;
                            summary.PaymentPeriod = SDK.AppServices.Mappers.EnumMapper.Map<SDK.DomainServices.Interfaces.EmployeePaymentPeriod, SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod>(employee.PaymentPeriod);
                            summary.ProvidersReference = employee.ProvidersReference;
                            summary.PayrollId = employee.PayrollId;
                            summary.PayPeriodStart = employee.PayPeriodStart;
                            summary.EventType = employee.EventType;
                            summary.EmployerContribution = employee.EmployerContribution;
                            summary.MemberContribution = employee.MemberContribution;
                            summary.ExportId = employee.LogManagerExportId;
                            summary.State = employee.State;
                            // This is an explicit cast: a null value passes through, but any
                            // object that is not a Dictionary<string, object> throws
                            // InvalidCastException.
                            summary.AdditionalData = (Dictionary<string, object>)employee.AdditionalDataObj;
                            summary.LogEntry = employee.LogEntry;

                            if (exportResponse != null && exportResponse.Summaries != null)
                            {
                                // Response summaries are matched to the employee on PayrollId,
                                // PayPeriodStart and a case-insensitive EventType. If several
                                // match, each one overwrites the validation arrays, so the last
                                // match wins.
                                foreach (var exportsSummary in exportResponse.Summaries.Where(s => s.PayrollId == employee.PayrollId
                                    && s.PayPeriodStart == employee.PayPeriodStart && string.Compare(s.EventType, employee.EventType, StringComparison.OrdinalIgnoreCase) == 0))
                                {
                                    if (exportsSummary != null)
                                    {
                                        // Provider-level messages are copied field by field into
                                        // DTOs, so the preview does not hold the response objects
                                        // themselves.
                                        if (exportsSummary.ProviderValidationResults != null)
                                        {
                                            var providerValidationResults = new List<PDXProviderValidationResultDTO>();

                                            foreach (var providerValidation in exportsSummary.ProviderValidationResults)
                                            {
                                                var validationResult = new PDXProviderValidationResultDTO()
                                                {
                                                    ApplicationCode = providerValidation.ApplicationCode,
                                                    Location = providerValidation.Location,
                                                    Message = providerValidation.Message,
                                                    Severity = providerValidation.Severity,
                                                    Parameters = providerValidation.Parameters,
                                                    Link = providerValidation.Link
                                                };

                                                providerValidationResults.Add(validationResult);
                                            }

                                            summary.ProviderValidationResults = providerValidationResults.ToArray();
                                        }

                                        // Field-level results become one PDXValidationResultDTO
                                        // per field, each carrying its own array of provider-style
                                        // messages.
                                        if (exportsSummary.ValidationResults != null)
                                        {
                                            var validationResults = new List<PDXValidationResultDTO>();

                                            foreach (var validationResult in exportsSummary.ValidationResults)
                                            {
                                                var result = new PDXValidationResultDTO()
                                                {
                                                    FieldName = validationResult.FieldName,
                                                    FieldValue = validationResult.FieldValue
                                                };

                                                var fieldValidationResults = new List<PDXProviderValidationResultDTO>();

                                                // Each field's messages are mapped in the same shape
                                                // as the provider validation results above.
                                                foreach (var fieldValidation in validationResult.FieldValidationResults)
                                                {
                                                    var validationResultField = new PDXProviderValidationResultDTO()
                                                    {
                                                        ApplicationCode = fieldValidation.ApplicationCode,
                                                        Location = fieldValidation.Location,
                                                        Message = fieldValidation.Message,
                                                        Severity = fieldValidation.Severity,
                                                        Parameters = fieldValidation.Parameters,
                                                        Link = fieldValidation.Link
                                                    };

                                                    fieldValidationResults.Add(validationResultField);
                                                }

                                                result.FieldValidationResults = fieldValidationResults.ToArray();

                                                validationResults.Add(result);
                                            }

                                            summary.ValidationResults = validationResults.ToArray();
                                        }
                                    }
                                }
                            }
                        }                        

                        summaryList.Add(summary);
                    }

                    // The list cannot be empty here because of the Any check. The first summary's
                    // file name, export id and state stand for the whole group.
                    var firstEntry = summaryList.First();

                    if (exportResponse != null)
                    {
                        // Headers are response-wide, so every group in the submission gets the
                        // same header array; Map returns null when the response has none.
                        providerInfo.Headers = Map(exportResponse.Headers);
                    } 
                
                    // The creation date and export type come from the submission rather than from
                    // the employees.
                    providerInfo.Summaries = summaryList.ToArray();
                    providerInfo.Filename = firstEntry.FileName;
                    providerInfo.ExportID = firstEntry.ExportId;
                    providerInfo.CreationDate = submission.CreationDate;
                    providerInfo.State = firstEntry.State;
                    providerInfo.ExportType = submission.Type;

                    // Submission-level validation results are response-wide too, so they are
                    // attached to every group built from this submission.
                    if(exportResponse != null)
                    {
                        if(exportResponse.SubmissionProviderValidationResults != null)
                        {
                            var validationResults = new List<PDXProviderValidationResultDTO>();

                            foreach (var validationResult in exportResponse.SubmissionProviderValidationResults)
                            {
                                var result = new PDXProviderValidationResultDTO()
                                {
                                    ApplicationCode = validationResult.ApplicationCode,
                                    Location = validationResult.Location,
                                    Message = validationResult.Message,
                                    Severity = validationResult.Severity,
                                    Parameters = validationResult.Parameters,
                                    Link = validationResult.Link
                                };

                                validationResults.Add(result);
                            }

                            providerInfo.SubmissionProviderValidationResults = validationResults.ToArray();
                        }

                        // Response-level field validations are mapped exactly like the per-summary
                        // ones, then placed on the group instead of on a summary.
                        if (exportResponse.ValidationResults != null)                           
                        {
                            var validationResults = new List<PDXValidationResultDTO>();

                            foreach (var validationResult in exportResponse.ValidationResults)
                            {
                                var result = new PDXValidationResultDTO()
                                {
                                    FieldName = validationResult.FieldName,
                                    FieldValue = validationResult.FieldValue
                                };

                                var fieldValidationResults = new List<PDXProviderValidationResultDTO>();

                                foreach (var fieldValidation in validationResult.FieldValidationResults)
                                {
                                    var validationResultField = new PDXProviderValidationResultDTO()
                                    {
                                        ApplicationCode = fieldValidation.ApplicationCode,
                                        Location = fieldValidation.Location,
                                        Message = fieldValidation.Message,
                                        Severity = fieldValidation.Severity,
                                        Parameters = fieldValidation.Parameters,
                                        Link = fieldValidation.Link
                                    };

                                    fieldValidationResults.Add(validationResultField);
                                }

                                result.FieldValidationResults = fieldValidationResults.ToArray();

                                validationResults.Add(result);
                            }

                            providerInfo.ValidationResults = validationResults.ToArray();
                        }

                    }
                }

                // The group is added whether or not it had employees.
                retValue.Add(providerInfo);
            }            

            return retValue.ToArray();
        }
        /// <summary>
        /// Maps the specified headers.
        /// </summary>
        /// <param name="headers">The headers.</param>
        /// <returns></returns>
        private HeaderDTO[] Map(Header[] headers)
        {
            // Each header is converted with DTOMapper in input order.
            var retValue = new List<HeaderDTO>();

            // A null input gives null rather than an empty array, and callers pass that null
            // straight through to HeaderDTO properties.
            if(headers != null)
            {
                retValue.AddRange(headers.Select(header => DTOMapper.Map<Header, HeaderDTO>(header)));

                return retValue.ToArray();
            }

            return null;            
        }
        #endregion
        #region public
        /// <summary>
        /// Exports the V2.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="export">The export.</param>
        /// <param name="changes">The changes.</param>
        /// <returns></returns>
        public IResult ExportV2(CommandOperation operation, ExportDTO export, ExportStatusDTO changes)
        {
            // Typed as Result<DriveStatusDTO>, but Data is never set in this method, so callers
            // only receive the validation collection.
            var retValue = new Result<DriveStatusDTO>();

            // Both DTOs and the connection are validated together, so one failed result reports
            // every problem before returning.
            Validate.Dto(export, retValue.Validation);
            Validate.Dto(changes, retValue.Validation);
            Validate.Connection(retValue.Validation);

            // On failure nothing is sent, uploaded or exported.
            if (retValue.Fail())
            {
                return retValue;
            }

            SendMessage(new ProgressMessage() { Message = "Exporting for " + export.Provider.ToLowerInvariant() });
            SendMessage(new ProgressMessage() { Message = "Uploading preview changes" });

            // The delta file is named after the provider, e.g. provider "abc" gives
            // "abc_delta.json".
            var fileNameUsedToUpload = string.Format("{0}_delta.json", export.Provider);

            //if any preview data has been passed through from any of the UX changes then patch it into the export response.
            ExportResponse exportResponse = null;
            // Without preview data, exportResponse stays null. The upload is then serialized from
            // a null response, and the export command receives null.
            if (changes.PreviewDatas != null && changes.PreviewDatas.Any())
            {
                //if we have preview results we get all the data by the first entry
                var exportType = changes.PreviewDatas.First().ExportType;

                // All preview entries are assumed to share one export type, so only the first
                // entry's ExportType is used to find the stored event.
                using (var repo = Persister(retValue.Validation))
                {
                    // The stored export event is keyed by RequestType, so the preview's
                    // ImportExportRequestType is converted first.
                    var operationRequestType = SDK.AppServices.Mappers.EnumMapper.Map<ImportExportRequestType, RequestType>(exportType);

                    //load in the historic data , to patch the changes into.
                    var exportEvent = repo.DataProxy.GetExportEvent(operationRequestType);

                    if (exportEvent != null)
                    {
                        // The stored event's Validation holds the last export response. Edits are
                        // applied to this object in memory and are not saved through the
                        // repository here; they only reach the uploaded JSON and the export
                        // command.
                        exportResponse = exportEvent.Validation as ExportResponse;
                        var summaries = exportResponse.Summaries;

                        //get the summaries we get back
                        foreach (var summaryChanges in changes.PreviewDatas)
                        {
                            // Every changed summary from every preview entry is applied against
                            // the single stored summary list.
                            var diffSummaries = summaryChanges.Summaries;

                            foreach (var summaryChange in diffSummaries)
                            {
                                // An edit is matched to a stored summary on payroll id, pay period
                                // start, event type and providers reference. An edit with no match
                                // leaves existing null and is skipped.
                                var existing = summaries.FirstOrDefault(e => e.PayrollId == summaryChange.PayrollId
                                    && e.PayPeriodStart == summaryChange.PayPeriodStart && e.EventType == summaryChange.EventType && e.ProvidersReference == summaryChange.ProvidersReference);

                                if (existing != null)
                                {
                                    // Only AdditionalData is copied from an edit; any other field
                                    // changed in the edit is ignored.
                                    existing.AdditionalData = summaryChange.AdditionalData;
                                }
                            }                           
                        }
                    }
                }                
            }         

            // The patched response is uploaded as a JSON string under the delta file name, into
            // the export's drive folder and dataset.
            var uploadDeltaCommand = new UploadCommand(retValue.Validation, Token, export.AccessToken, export.DataSetId,
                export.DriveFolder, RuntimeSettings.Instance.serviceurl, Profiler) { UploadType = UploadType.String, StringData = Common.Services.Convert.ToJson(exportResponse, false), FileNameForDrive = fileNameUsedToUpload }; 

            // Set the MIME type of the file (so we can view it from the cloud after uploading)
            uploadDeltaCommand.MimeType = MimeType.Json;

            // When the runtime setting is on, the same JSON is also written under the company
            // documents path with the same file name.
            if (RuntimeSettings.Instance.SaveJsonAsFile)
            {
                uploadDeltaCommand.StoreDataToFile(uploadDeltaCommand.StringData, this.CompanyDocumentsPath(), uploadDeltaCommand.FileNameForDrive);
            }

            // The upload runs before the export command, so the delta file is already on the drive
            // when the export starts.
            uploadDeltaCommand.Execute();

            //we need to retrieve the current date to work out if our dates are set correctly
            //when saving off the PayPeriodStart , this might affect the markups however if using the
            //datetime.now when PAYE is set after today.
            //So we used the Current Process Date to work this out from the db.
            var company = ProviderServicesDataProxy.GetCompany();

            // The company's CurrentProcessDate must have a value: .Value on an empty nullable
            // throws InvalidOperationException before the export command is built.
            using (var repo = Persister(retValue.Validation))
            {
                // The export command shares the repository scope, so any persistence it does
                // happens before the scope is disposed.
                new ExportCommand(retValue.Validation, Token, company.CurrentProcessDate.Value, export, export.Provider, exportResponse, MapRequestType(export.RequestType, false), RuntimeSettings.Instance.serviceurl, Profiler, repo).Execute();
            }

            return retValue;
        }
        /// <summary>
        /// Checks the service status.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public IResult<ICollection<ExportStatusDTO>> CheckServiceStatus(CommandOperation operation, ExportTypeDTO dto)
        {
            // Data stays null if validation fails.
            var result = new Result<ICollection<ExportStatusDTO>>();

            // The finally block reloads historical exports on every exit, including the early
            // validation return and any exception from the status check.
            try
            {
                Validate.Dto(dto, result.Validation);
                Validate.Connection(result.Validation);

                // Returning here still triggers LoadHistoricalExport through the finally block.
                if (!result.Validation.Succeeded)
                    return result;

                // Data receives only the entries for events whose status is still New; events with
                // saved files do not appear in it.
                var statusCommand = CheckExportStatus(dto, result.Validation);
                result.Data = statusCommand;

                return result;
            }
            finally
            {
                LoadHistoricalExport(result, false);
            }
        }
        /// <summary>
        /// Deletes the given folder if all requests are complete.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public IResult<ICollection<ExportStatusDTO>> DeleteAllFoldersIfAllRequestsComplete(
            CommandOperation operation, DriveInfoDTO dto)
        {
            // Cleanup is not preceded by DTO or connection validation; any problems it logs are
            // reported through retValue.Validation.
            var retValue = new Result<ICollection<ExportStatusDTO>>();

            DeleteAllFoldersIfAllRequestsComplete(dto, retValue.Validation);

            return retValue;
        }

        private void DeleteAllFoldersIfAllRequestsComplete(DriveInfoDTO dto, IValidationCollection log)
        {
            SendMessage(new ProgressMessage() { Message = "Cleanup drive folder" });

            using (var repo = Persister(log))
            {
                // The cleanup works in two passes. It deletes the requests behind failed or
                // unmodified events, then deletes every drive folder that no unfinished event
                // still uses, together with that folder's stored events.
                var allEvents = repo.DataProxy.GetAllExportEvents();

                if(allEvents.Any())
                {
                    //looking for events that are closed or failed but not passed in the 3600 limit and Http status 200.
                    var eventsToDelete = allEvents.Where(e => (e.Status == HttpStatus.NotModified || Fail((HttpStatusCode)e.Status))
                        && e.Created > DateTime.Now.AddSeconds(-3600) && e.Status != HttpStatus.OK).ToList();

                    var results = new CommandResults();

                    foreach (var exportEvent in eventsToDelete)
                    {
                        // The results collector here is local and is not returned to the caller.
                        DeleteRequest(dto, exportEvent, results);
                        // The status is set to OK on the event object. The in-use filter below
                        // leaves out events whose status is OK.
                        exportEvent.Status = HttpStatus.OK;
                    }

                    //this will get the distinct folders that we have created.
                    var uniqueFolders = allEvents.Select(d => d.Folder).Distinct();

                    //these folders are being used by requests that seem hanging...
                    var foldersBeingUsed = allEvents.Where(e => e.Status != HttpStatus.NotModified && e.Status != HttpStatus.OK && !Fail((HttpStatusCode)e.Status))
                        .Select(z => z.Folder).Distinct();

                    //if any of the folders match then we want to gather
                    //calls made to that folder.
                    var folderRequestInfo = new DeleteFolderCommand(log, Token, dto, RuntimeSettings.Instance.serviceurl, Profiler);

                    // Each free folder is deleted on the drive, and then all stored events for it
                    // are removed. For example, if folder f1 has one OK event and one
                    // still-running event, f1 counts as in use and nothing for it is deleted.
                    foreach (var folder in uniqueFolders.Where(f => !foldersBeingUsed.Contains(f)).Distinct())
                    {
                        folderRequestInfo.Folder = folder;
                        folderRequestInfo.Execute();

                        var deleteRequest = allEvents.Where(g => g.Folder == folder).ToList();
                        foreach (var request in deleteRequest)
                        {
                            repo.Repository.Delete(request);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clears the export history.
        /// </summary>
        /// <param name="dtos">The dtos.</param>
        /// <returns></returns>
        public IResult ClearExportHistories(List<ClearExportHistoryDTO> dtos)
        {
            // One Result is shared across the list, so every DTO's problems collect in the same
            // validation collection.
            var result = new Result();

            foreach(var dto in dtos)
            {
                ClearExportHistory(dto, result);
            }

            return result;
        }
        /// <summary>
        /// Clears the export history.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns></returns>
        public IResult ClearExportHistory(ClearExportHistoryDTO dto, IResult result)
        {
            // A null result is replaced by a new one, so the returned value is never null.
            if (result == null)
            {
                result = new Result();
            }

            using (var repo = Persister(result.Validation))
            {
                // Only employees in the Failure state for this export id are fetched; successful
                // rows of the same export are kept.
                var employees = repo.DataProxy.GetExportEmployees(dto.ExportId, ImportExportStateType.Failure);

                //if we have employees for this export id and the properties.status is a failure 
                if (employees.Any())
                {
                    // The submission is taken from the first failed employee, on the assumption
                    // that all rows of one export id belong to the same submission.
                    var submissionId = employees.First().ExportSubmissionId;
                    var submission = repo.DataProxy.GetExportSubmission(submissionId);

                    repo.Repository.DeleteMany<ExportEmployee>(employees);

                    // The submission is deleted only once no employees of any state remain. For
                    // example, with 3 failed and 2 successful employees, 3 rows are deleted, the
                    // count is 2, and the submission is kept.
                    if (submission != null && repo.DataProxy.GetNumberExportEmployees(submissionId) == 0)
                    {
                        repo.Repository.Delete<ExportSubmission>(submission);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Manually set submission state for a submission.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="dtos">The dtos.</param>
        /// <returns></returns>
        public IResult ManuallySetSubmissionStates(CommandOperation operation, List<ExportManualStateDTO> dtos)
        {
            // All DTOs share one Result, and each state change is applied in list order.
            var result = new Result();

            foreach(var dto in dtos)
            {
                ManuallySetSubmissionState(operation, dto, result); 
            }
            return result;
        }
        /// <summary>
        /// Manually set submission state for a submission.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="dto">The dto.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        public IResult ManuallySetSubmissionState(CommandOperation operation, ExportManualStateDTO dto, IResult result)
        {
            if (result == null)
            {
                // A null result is replaced so the using block below always has a validation
                // collection.
                result = new Result();
            }

            using (var repo = Persister(result.Validation))
            {
                // All employees for the export id are fetched regardless of their current state.
                var employees = repo.DataProxy.GetExportEmployees(dto.ExportId);

                if (employees.Any())
                {
                    foreach (var employee in employees)
                    {
                        // Rows already in the requested state are skipped, so only real changes
                        // are written.
                        if(employee.State != dto.State)
                        {
                            employee.State = dto.State;
                            repo.Repository.Update(employee);
                        }
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Marks an update as completed.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="provider">The provider.</param>
        /// <param name="dto">The dto.</param>
        /// <param name="result">The result.</param>
        /// <returns></returns>
        public IResult MarkUpdateAsCompleted(CommandOperation operation, string provider, List<Summary> dto, IResult result)
        {
            if (result == null)
            {
                // A null result is replaced so the repository scope always has a validation
                // collection.
                result = new Result();
            }            

            using (var repo = Persister(result.Validation))
            {
                // Both date arguments come from separate DateTime.Now calls, so they can differ by
                // a few ticks.
                SaveManualHistoricalExport(dto, provider, System.DateTime.Now, System.DateTime.Now, repo);
            }

            return result;
        }
        #region Private helpers
        /// <summary>
        /// Checks the export status.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="log">The log.</param>
        /// <returns></returns>
        private List<ExportStatusDTO> CheckExportStatus(ExportTypeDTO dto, IValidationCollection log)
        {
            var retValue = new List<ExportStatusDTO>();

            // The profiler scope wraps the entire status check, including every remote status
            // call.
            using (new ProfileStackHelper(Profiler, GetType().FullName, MethodInfo.GetCurrentMethod().Name))
            {
                // One DriveInfoDTO is shared by the command, the save and the delete calls. Its
                // DriveFolder is overwritten for each event before use.
                var driveInfo = new DriveInfoDTO() { AccessToken = dto.AccessToken, DriveFolder = dto.DriveFolder, DatasetID = dto.DatasetID };

                SendMessage(new ProgressMessage() { Message = "CheckExportStatus status" });

                using (var repo = Persister(log))
                {
                    // Only events recorded as in progress are polled.
                    var inProgressEvents = repo.DataProxy.GetInProgressExportEvents();

                    // One status command is reused; its Event and StatusUrl are reset for each
                    // event before Execute.
                    var command = new ExportStatusCommand(log, Token, driveInfo, RuntimeSettings.Instance.serviceurl, Profiler, repo);

                    foreach (var inProgressExportEvent in inProgressEvents)
                    {
                        //for each in progress event name the commmand for the folder
                        driveInfo.DriveFolder = inProgressExportEvent.Folder;

                        SendMessage(new ProgressMessage() { Message = "CheckExportStatus status for " + inProgressExportEvent.Provider });

                        // An event without a status URL cannot be polled, so it is skipped without
                        // any record.
                        if (string.IsNullOrEmpty(inProgressExportEvent.StatusUrl))
                            continue;

                        command.Event = inProgressExportEvent;
                        command.StatusUrl = inProgressExportEvent.StatusUrl;

                        command.Execute();

                        //if it's still new then we just report this...
                        if (command.Status == Interfaces.Status.New)
                        {
                            // An event type with the Web flag set is reported as an Upload in
                            // Pending state; any other type is reported as a Download in
                            // Processing state.
                            var importExportRequestType = ((inProgressExportEvent.EventType & RequestType.Web) == RequestType.Web) ? ImportExportRequestType.Upload : ImportExportRequestType.Download;

                            var preview = new[] { new PreviewResultDTO() { CreationDate = inProgressExportEvent.Created, Provider = inProgressExportEvent.Provider, ExportType = importExportRequestType,
                                StatusDescription = command.StatusDescription, State = importExportRequestType == ImportExportRequestType.Upload ? ImportExportStateType.Pending : ImportExportStateType.Processing } };

                            var status = new ExportStatusDTO() { Provider = new ProviderDTO() { name = inProgressExportEvent.Provider }, PreviewDatas = preview };
                            retValue.Add(status);
                        }

                        //if the status is timeout we need to just return from the function....
                        else if (command.Status == Interfaces.Status.TimeOut)
                        {
                            // A timeout stops polling at once. Events after this one are left
                            // unchecked, and the entries collected so far are returned.
                            return retValue;
                        }

                        //check if we have any files we need to save off too...
                        else if (command.Files != null && command.Files.Count > 0)
                        {
                            // Here the direction is chosen by exact equality with Csv: Csv maps to
                            // Download, and everything else maps to Upload.
                            var operation = inProgressExportEvent.EventType == RequestType.Csv ? ImportExportRequestType.Download : ImportExportRequestType.Upload;

                            //Save off the results
                            SaveExportData(inProgressExportEvent.Provider, inProgressExportEvent.Created, command.Files, driveInfo, operation, log, repo);

                            // The request is deleted only after its files are saved. An event that
                            // is neither New nor timed out and has no files is left untouched for
                            // the next poll.
                            DeleteRequest(driveInfo, inProgressExportEvent, log);
                        }
                    }
                }
            }

            // The list holds one status entry for each polled event that was still New.
            return retValue;
        }

        #endregion
        #endregion
        #endregion
    }
}
