/*
 * Imports pension-provider data by requesting an import per provider, polling its status until a
 * file is ready, downloading a JSON payload and mapping its employee summaries and pension schemes
 * into DTOs. Every public import entry point funnels through DownloadImportData, which calls
 * Import, then loops over GetImportStatus until the data arrives, the import stops waiting, or the
 * iteration cap is hit. Two pieces of instance state are shared: TemporaryWatermarks, which gets a
 * timestamp per provider on each employee-listing request and is later handed to
 * SetImportHighWatermark by StoreImportHistoryData, and CachedSessionProviders, which holds the
 * supported-provider list after the first successful fetch. StoreImportHistoryData therefore
 * records the watermarks from whichever downloads ran earlier on the same instance.
 */
using Autoenrolment.DomainServices;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using PensionProviders.AppServices.Persistence;
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.AppServices.Providers.Request_Commands;
using PensionProviders.AppServices.Uris;
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using PensionProviders.LogService;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using Common.Services;
using Common.Services.Interfaces;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using Common.Services.Extensions;
using Common.Services.Uris;
using Convert = Common.Services.Convert;

namespace PensionProviders.AppServices
{
    /// <summary>
    /// Defines the application services which represent the service layer. An implementation of a SDK domain.
    /// </summary>
    /// <seealso cref="BaseAppServices"/>
    /// <seealso cref="IAppServiceProviders"/>
    public partial class AppServiceProviders : BaseAppServices, IAppServiceProviders
    {
        /// <summary>
        /// Collects schemes from each listed provider into one result, returning an empty list
        /// straight away when there are no providers or no drive details. A duplicate provider name
        /// makes processingResults.Add throw. An Unauthorised, UserCancelled or Forbidden outcome
        /// for any provider returns at once, so later providers are skipped and the drive folder is
        /// not deleted.
        /// </summary>
        public IResult<ICollection<PDXSchemeDTO>> GetPDXPensionSchemes(CommandOperation operation, ICollection<ProviderDTO> providerDtos, DriveInfoDTO driveInfo)
        {
            var result = new Result<ICollection<PDXSchemeDTO>>() { Data = new List<PDXSchemeDTO>() };
            var processingResults = new Dictionary<string, IValidationCollection>();
            if (providerDtos == null || !providerDtos.Any() || driveInfo == null)
            {
                return result;
            }
            foreach (var provider in providerDtos)
            {
                var schemesResult = GetPDXPensionSchemes(operation, new ImportDTO()
                {
                    Provider = provider.name,
                    DatasetID = driveInfo.DatasetID,
                    AccessToken = driveInfo.AccessToken,
                    DriveFolder = driveInfo.DriveFolder
                });
                if (schemesResult.Data != null)
                {
                    // Schemes from each provider are appended in provider order, so the combined
                    // list keeps that order.
                    schemesResult.Data.ToList().ForEach(dataItem => result.Data.Add(dataItem));
                }
                processingResults.Add(provider.name, schemesResult.Validation);
                result.AddToLog(schemesResult);
                if (schemesResult.Unauthorised() || schemesResult.UserCancelled() || schemesResult.Forbidden())
                {
                    return result;
                }
            }
            // DeleteFolder runs only after every provider has been processed without an early
            // return, and it writes into the same validation collection as the result.
            DeleteFolder(driveInfo, result.Validation);

            // Validation id 1017 is reported per provider. When every provider reported it, the
            // accumulated log is kept unchanged.
            if (processingResults.Any(p => p.Value.Any(v => v.Id == 1017)))
            {
                // When only some providers reported 1017, the log is rebuilt from each provider's
                // own messages minus 1017. For example, if provider A logged 1017 and provider B
                // logged another error, only B's error remains.
                if (!processingResults.All(p => p.Value.Any(v => v.Id == 1017)))
                {
                    // Replacing the collection discards everything accumulated in
                    // result.Validation so far, including anything DeleteFolder added.
                    result.Validation = new CommandResults();
                    foreach (var val in processingResults)
                    {
                        foreach (var validation in val.Value.Where(validation => validation.Id != 1017))
                        {
                            result.Validation.Add(validation);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Single-provider form. Data stays null unless the download logged no failure and returned
        /// a payload.
        /// </summary>
        public IResult<ICollection<PDXSchemeDTO>> GetPDXPensionSchemes(CommandOperation operation, ImportDTO dto)
        {
            var result = new Result<ICollection<PDXSchemeDTO>>();
            var importedData = DownloadImportData(dto, result.Validation);

            if (result.Success() && importedData != null)
            {
                result.Data = GetPDXSchemesFromDownloadedData(importedData, dto.Provider);
            }
            return result;
        }

        /// <summary>
        /// Same download path as the scheme query, but maps employee summaries, each stamped with
        /// the request type from the dto.
        /// </summary>
        public IResult<ICollection<PDXImportSummaryDTO>> GetPDXEmployeeImportSummaries(CommandOperation operation, ImportDTO dto)
        {
            var result = new Result<ICollection<PDXImportSummaryDTO>>();
            var importedData = DownloadImportData(dto, result.Validation);
            if (result.Fail() || importedData == null)
                return result;
            var employees = GetEmployeesFromDownloadedData(importedData, dto.RequestType);
            result.Data = employees;
            return result;
        }

        /// <summary>
        /// Downloads from every supported provider, reusing the caller's dto and overwriting its
        /// Provider on each pass, so afterwards it holds the last provider's name. Synced schemes
        /// are read once before the loop and compared against every provider's schemes.
        /// </summary>
        public IResult<PDXImportDTO> GetImportData(CommandOperation operation, ImportDTO dto)
        {
            var result = new Result<PDXImportDTO>() { Data = new PDXImportDTO() };
            ICollection<SyncedSchemes> syncedSchemes;
            using (var persister = Persister(result.Validation))
            {
                syncedSchemes = persister.DataProxy.GetSyncedSchemes();
            }
            var supportedProviders = SupportedProviders(result.Validation);
            var successfulDownloads = false;
            var allEmployees = new List<PDXImportSummaryDTO>();
            var allSchemes = new List<PDXSchemeDTO>();
            // A null provider list, such as after a failed provider fetch, becomes an empty loop,
            // which leads to the 1001 message below.
            foreach (var supportedProvider in supportedProviders ?? new ProviderInfo[0])
            {
                // Each provider logs into its own collection, which is never merged into the
                // result, so one provider's errors do not fail the whole import.
                var callResult = new CommandResults();
                dto.Provider = supportedProvider.name;
                var importedData = DownloadImportData(dto, callResult);
                if (importedData != null)
                {
                    var employees = GetEmployeesFromDownloadedData(importedData, dto.RequestType);
                    allEmployees.AddRange(employees);
                    result.Data.Employees = allEmployees;
                    // When a provider returns schemes, only new or changed ones are kept. An empty
                    // download adds nothing, so the else branch only reassigns the same list.
                    var downloadedSchemes = GetPDXSchemesFromDownloadedData(importedData, supportedProvider.name);
                    if (downloadedSchemes.Count() > 0)
                    {
                        var changedSchemes = GetPDXSchemesChanged(downloadedSchemes, syncedSchemes, supportedProvider.name);
                        allSchemes.AddRange(changedSchemes);
                        result.Data.Schemes = allSchemes;
                    }
                    else
                    {
                        allSchemes.AddRange(downloadedSchemes);
                        result.Data.Schemes = allSchemes;
                    }
                }
                // A provider counts as successful when its call logged no failure, even if no
                // payload came back, for example when no status URL was returned.
                if (callResult.Success())
                {
                    successfulDownloads = true;
                }
            }

            if (!successfulDownloads)
            {
                // If we fail to get any data notify the user.
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    Description = "We were unable to retrieve any data from your pension provider. Please ensure your pension provider is currently online and try again.",
                    Id = 1001
                });
            }
            return result;
        }

        /// <summary>
        /// Rejects a null list with id 1004 and stores nothing. Otherwise each mapped summary is
        /// added or updated, and then the watermarks recorded by earlier employee-listing downloads
        /// are committed.
        /// </summary>
        public IResult StoreImportHistoryData(CommandOperation operation, List<PayrollImportSummaryDTO> summaries)
        {
            var result = new Result();
            if (summaries == null)
            {
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    Id = 1004,
                    Description = "No history data to store"
                });
                return result;
            }
            var mappedItems = Map(summaries);
            using (var persister = Persister(result.Validation))
            {
                foreach (var item in mappedItems)
                {
                    persister.Repository.AddOrUpdate(item);
                }
            }

            // Runs after the persister is disposed, whether or not the repository calls logged
            // errors.
            SetImportHighWatermark(TemporaryWatermarks);

            return result;
        }

        /// <summary>
        /// Connects with the Market operation and, when that fails, checks no providers. It returns
        /// true at the first provider whose employee-listing download yields at least one summary,
        /// and stops there.
        /// </summary>
        public IResult<bool> IsImportDataAvailable()
        {
            var result = new Result<bool>() { Data = false };
            var authenticationResult = Connect(CommandOperation.Market);
            foreach (var provider in authenticationResult.Success() ? GetProvidersWithSchemes().Data : new ProviderDTO[0])
            {
                var dto = new ImportDTO()
                {
                    Provider = provider.name,
                    RequestType = ImportExportRequestType.GetEmployeeListingAndPayData,
                    AccessToken = authenticationResult.Data.AccessToken,
                    DriveFolder = authenticationResult.Data.DriveFolder,
                    DatasetID = authenticationResult.Data.DatasetID,
                };
                var importedData = DownloadImportData(dto, result.Validation);
                // The same validation collection is used for every provider, so this check also
                // reflects errors logged while downloading from earlier providers.
                if (result.Success() && importedData != null)
                {
                    var employees = GetEmployeesFromDownloadedData(importedData, ImportExportRequestType.GetEmployeeListingAndPayData);
                    if (employees != null && employees.Any())
                    {
                        result.Data = true;
                        return result;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Keeps a downloaded scheme when it is new for this provider or when its description or
        /// contributions differ from the synced copy with the same PensionUID. Only the first
        /// synced scheme with a matching UID is examined, because every branch of the inner loop
        /// breaks.
        /// </summary>
        private ICollection<PDXSchemeDTO> GetPDXSchemesChanged(
            ICollection<PDXSchemeDTO> schemes,
            ICollection<SyncedSchemes> syncedSchemes, string provider)
        {
            var changedSchemes = new List<PDXSchemeDTO>();
            foreach (var downloadedPension in schemes)
            {
                // If we have successfully imported a scheme we will have uploaded it.
                var schemeExists = false;
                foreach (var pension in syncedSchemes.Where(pension => downloadedPension.PensionUID == pension.PensionUID))
                {
                    // The new schemes from payroll contain the uid of the scheme in our database.
                    // The schemes that have been imported through AE contain the uid of the scheme in payroll.
                    // If we find the payroll uid in any of our schemes we need to check it is the same provider that
                    // generated the weonly populate it with our uids if it is the same provider.
                    if (string.Compare(downloadedPension.Provider, provider, StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        // The uids of our pensions, lexconcept, could match the uid of payroll provider so we need to check the provider as well.
                        break;
                    }
                    schemeExists = true;
                    // The description comparison ignores case, and contributions count as equal
                    // within 0.005. A stored 5.00 against a downloaded 5.004 is unchanged, while
                    // 5.01 counts as changed.
                    if (string.Compare(downloadedPension.PensionDescription, pension.Description,
                                       StringComparison.OrdinalIgnoreCase) == 0
                        && Math.Abs(downloadedPension.EmployeeContribution - pension.EmployeeContrib) <= 0.005
                        && Math.Abs(downloadedPension.EmployerContribution - pension.EmployerContrib) <= 0.005)
                    {
                        // Everything is the same.
                        break;
                    }
                    // At least one of the details have changed so update the data.
                    downloadedPension.Provider = provider;
                    changedSchemes.Add(downloadedPension);
                    break;
                }
                // Schemes built by GetPDXSchemesFromDownloadedData already carry this provider
                // name, so in practice an unmatched scheme is added here as new.
                if (!schemeExists && string.Compare(downloadedPension.Provider, provider, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    // The scheme has not been found but the provider returned the schemes so include it.
                    // The provider is set because it could be that the provider scheme contains a matching uid.
                    downloadedPension.Provider = provider;
                    changedSchemes.Add(downloadedPension);
                }
            }
            return changedSchemes;
        }

        /// <summary>
        /// Returns null when the import request fails or gives no status URL. Otherwise it returns
        /// whatever the last status check produced, which is null if polling ended while still
        /// waiting or the download failed.
        /// </summary>
        private JsonImport DownloadImportData(ImportDTO dto, IValidationCollection log)
        {
            SendMessage(new ProgressMessage() { Message = "Uploading file to create directory" });
            SendMessage(new ProgressMessage() { Message = "Querying import end point" });
            var importRequestResult = Import(dto);
            // The import request's messages are copied into the caller's log before the check, so
            // callers see why a null came back.
            log.AddRange(importRequestResult.Validation);

            if (!importRequestResult.Validation.Succeeded)
            {
                //ReponseMessage is not used as it is a generic exception.
                return null;
            }

            // Only employee-listing requests record a watermark. A repeat request for the same
            // provider overwrites the earlier time with the later one.
            if (dto.RequestType == ImportExportRequestType.GetEmployeeListingAndPayData)
            {
                if (!TemporaryWatermarks.ContainsKey(dto.Provider))
                {
                    TemporaryWatermarks.Add(dto.Provider, DateTime.Now);
                }
                else
                {
                    TemporaryWatermarks[dto.Provider] = DateTime.Now;
                }
            }
            importRequestResult.Data.AccessToken = dto.AccessToken;
            SendMessage(new ProgressMessage() { Message = "Getting status of import request id" });
            // This counter is emergency code to stop an endless loop if the system gets into a situation where the import does not work.
            int iteration = 0;
            const int maxIterations = 1000; // This is based on the polling time of 500ms in the config. This is enough iterations to equate to about 10 minutes.
            var driveInfoDto = new DriveInfoDTO() { AccessToken = dto.AccessToken, DatasetID = dto.DatasetID, DriveFolder = dto.DriveFolder };
            // One persister is shared by the status and download commands for the whole polling
            // run and is disposed when polling ends.
            using (var persist = Persister(log))
            {
                string statusUrl = importRequestResult.Data.StatusUrl;
                if (!string.IsNullOrEmpty(statusUrl))
                {
                    var statusCommand = new ImportStatusCommand(log,
                            base.Token,
                            driveInfoDto, dto.Provider,
                            RuntimeSettings.Instance.serviceurl, base.Profiler, persist)
                            { StatusUrl = statusUrl };
                    ImportData importData = GetImportStatus(statusCommand, driveInfoDto, dto.RequestType, dto.Provider, importRequestResult.Data.RequestId, log, persist);
                    // Polls at most 1000 more times, sleeping the command's polling interval
                    // before each check, and stops as soon as a check reports anything other than
                    // Waiting.
                    while (importData.Status == Interfaces.Status.Waiting && iteration < maxIterations)
                    {
                        if (importData.Status == Interfaces.Status.Failed)
                        {
                            break;
                        }
                        iteration++;
                        System.Threading.Thread.Sleep(statusCommand.PollingTime);
                        importData = GetImportStatus(statusCommand, driveInfoDto, dto.RequestType, dto.Provider, importRequestResult.Data.RequestId, log, persist);
                    }
                    return importData.Data;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs one status check. It returns early with the command's status on any logged failure
        /// or a Failed status, and returns Waiting while the import is still in progress. Once
        /// files are listed, it downloads the first one if the drive reports it ready. With no
        /// files at all it reports Complete with no data, which ends polling with a null payload.
        /// </summary>
        private ImportData GetImportStatus(ImportStatusCommand statusCommand, DriveInfoDTO driveInfoDto, ImportExportRequestType requestType, string provider, string requestId, IValidationCollection log, PensionProvidersRepository persist)
        {
            ImportData result = new ImportData();
            statusCommand.Execute();
                                     // messages sent here will appear in trace and will be seen by products like financial director.
            if (log.Fail() || statusCommand.Status == Interfaces.Status.Failed)
            {
                result.Status = statusCommand.Status;
                return result ;
            }
            
            if (statusCommand.Status == Interfaces.Status.Waiting)
            {
                result.Status = statusCommand.Status;
                return result;
            }
            // Hopefully we are ready to download
            if (statusCommand.Files != null && statusCommand.Files.Count > 0)
            {
                SendMessage(new ProgressMessage() { Message = "Downloading files" });
                // This is arbitrary for the queries we do we only get one file so this is OK but we may in the future need to loop through the many files
                // if there are many files we probably need to combine.
                FileDownloadDTO data = statusCommand.Files.FirstOrDefault();
                // Drive status url

                var fileStatusCommand = new FileStatusCommand(
                    log,
                    base.Token,
                    driveInfoDto,
                    RuntimeSettings.Instance.serviceurl,
                   base.Profiler);

                // Data is null only if the file list holds a null entry. In that case nothing is
                // downloaded and the status command's status is returned.
                if (data != null)
                {
                    fileStatusCommand.FileNameForDrive = data.DriveFileName;
                    fileStatusCommand.Execute();
                    if (fileStatusCommand.IsReady && log.Succeeded)
                    {
                        // The drive status File has finished modifying/uploading from the import so it is now safe to activate.
                        var resultDrive = new Result<ICollection<DriveStatusDTO>>();
                        // The download logs into a separate collection first, so its success can
                        // be judged on its own before the messages are merged into the shared log.
                        var downloadCommand = new ImportDownloadCommand(
                            resultDrive.Validation,
                            base.Token,
                            driveInfoDto,
                            provider,
                            RuntimeSettings.Instance.serviceurl,
                            logUpdateAdditionalDataItems: LogUpdateAdditionalDataItems,
                            profiler: base.Profiler,
                            persister: persist)
                        { DriveFileName = data.DriveFileName, RealFileName = data.RealFilename };

                        downloadCommand.Execute();
                        log.AddRange(resultDrive.Validation);
                        if (resultDrive.Success())
                        {
                            var importData = downloadCommand.GetDownloadedData<JsonImport>();
                            // When the runtime setting is on, the downloaded payload is also
                            // written as JSON to the company documents path under its real file
                            // name.
                            if (RuntimeSettings.Instance.SaveJsonAsFile)
                            {
                                downloadCommand.StoreDataToFile(Convert.ToJson(importData), CompanyDocumentsPath(), downloadCommand.RealFileName);
                            }
                            result.Data = importData;
                        }
                        // The import request is deleted once a download has been attempted,
                        // whether or not it succeeded.
                        DeleteRequest(driveInfoDto, provider, requestId, log);
                    }
                    else
                    {
                        // A file that is not ready yet returns Waiting, which makes
                        // DownloadImportData sleep and check again. A failure logged by the file
                        // status check also lands here, and the next call then exits through the
                        // log.Fail check.
                        result.Status = Interfaces.Status.Waiting;
                        return result;
                    }
                }
                result.Status = statusCommand.Status;
                return result;
            }
            result.Status = Interfaces.Status.Complete;
            return result;
        }

        /// <summary>
        /// A payload without summaries gives an empty list, never null.
        /// </summary>
        private ICollection<PDXImportSummaryDTO> GetEmployeesFromDownloadedData(JsonImport downloadedData, ImportExportRequestType requestType)
        {
            var result = new List<PDXImportSummaryDTO>();
            if (downloadedData.summaries != null)
            {
                foreach (var summary in downloadedData.summaries)
                {
                    var summaryDTO = new PDXImportSummaryDTO();
                    JsonMapper.Map(summary, summaryDTO);
                    summaryDTO.RequestType = requestType;
                    result.Add(summaryDTO);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps each scheme with fixed settings: both contributions as amounts, qualifying scheme
        /// on qualifying earnings, and no tax relief. The salary-sacrifice flag is taken from the
        /// payload. The friendly name is looked up by exact, case-sensitive match in the cached
        /// providers and falls back to the raw provider name.
        /// </summary>
        private ICollection<PDXSchemeDTO> GetPDXSchemesFromDownloadedData(JsonImport downloadedData, string provider)
        {
            var pensionSchemes = new List<PDXSchemeDTO>();
            ProviderInfo currentDownloadingProvider=null;
            if (CachedSessionProviders != null)
            {
                currentDownloadingProvider = CachedSessionProviders.FirstOrDefault(p => p.name == provider);
            }
            if (downloadedData.pensionSchemes != null)
            {
                foreach (var pension in downloadedData.pensionSchemes)
                {
                    var data = new PDXSchemeDTO();
                    JsonMapper.Map(pension, data);
                                                                                // You should not be in a situation where you are trying to load pensions from 
                    data.IsEmployeeDeductionPercentageOrAmount = SDK.API.Interfaces.Enumerations.PensionContributionType.Amount;  // a provider that you do not have a supported provider id against.
                    data.IsEmployerDeductionPercentageOrAmount = SDK.API.Interfaces.Enumerations.PensionContributionType.Amount;  // so we should be OK but if this happens in the future we will need to store it in our own database and hence make the provider name a helpful one.
                    data.Provider = provider;
                    data.ProviderFriendlyName = currentDownloadingProvider != null ? currentDownloadingProvider.friendlyName : provider;
                    data.QualifyingScheme = true;
                    data.UseQualifyingEarnings = true;
                    data.SalarySacrifice = pension.salarySacrifice;
                    data.EmployerRelief = false;
                    data.EmployeeRelief = false;
                    pensionSchemes.Add(data);
                }
            }
            return pensionSchemes;
        }

        /// <summary>
        /// Holds the supported-provider list for the life of this instance once a fetch succeeds.
        /// While it is null, each call to SupportedProviders fetches again.
        /// </summary>
        protected ProviderInfo[] CachedSessionProviders { get; set; }

        /// <summary>
        /// Caches the list only after an HTTP OK response. A failed response leaves the cache null
        /// and returns null, so the next call retries.
        /// </summary>
        protected virtual ProviderInfo[] SupportedProviders(IValidationCollection log)
        {
            if (CachedSessionProviders == null)
            {
                var uri = new providerinfo { url = RuntimeSettings.Instance.serviceurl };
                var response = SendRequest(log, uri, Verb.GET);
                if (response.status == HttpStatus.OK)
                {
                    var result = Convert.FromJson<SupportedProviders>(response.Result);
                    CachedSessionProviders = result.Valid;
                    // We are not storing this in the session as we do not know when it would need to get updated.
                    // For this reason we are not storing the access token either.
                }
            }
            return CachedSessionProviders;
        }

        /// <summary>
        /// Data stays null when the provider fetch logs a failure or returns no list.
        /// </summary>
        public IResult<ICollection<ProviderDTO>> GetProviders()
        {
            var result = new Result<ICollection<ProviderDTO>>();
            var validProviders = SupportedProviders(result.Validation);
            if (result.Validation.Succeeded && validProviders != null)
            {
                result.Data =
                    validProviders.Select<ProviderInfo, ProviderDTO>(JsonMapper.Map).ToList();
            }
            return result;
        }

        /// <summary>
        /// Unlike GetProviders, Data is never null here; a failure yields an empty list.
        /// </summary>
        public IResult<ICollection<ProviderDTO>> GetProvidersWithSchemes()
        {
            var result = new Result<ICollection<ProviderDTO>>();
            var allProviders = SupportedProviders(result.Validation);
            if (result.Validation.Success())
            {
                var providersWithSchemes = GetProvidersWithSchemes(allProviders);
                result.Data = providersWithSchemes.Select<ProviderInfo, ProviderDTO>(JsonMapper.Map).ToList();
            }
            if(result.Data == null)
            {
                result.Data = new List<ProviderDTO>();
            }
            return result;
        }

        /// <summary>
        /// Keeps the supported providers that the company has schemes waiting to upload for,
        /// comparing names without regard to case and keeping the supported-provider order. When no
        /// schemes are waiting, the result is empty.
        /// </summary>
        private ICollection<ProviderInfo> GetProvidersWithSchemes(ICollection<ProviderInfo> allProviders)
        {
            var schemes = ProviderServicesDataProxy.GetCompany().Navigation.SchemesToUpload();
            var selectedItems = new List<ProviderInfo>();
            if (schemes != null && schemes.Count > 0)
            {
                foreach (ProviderInfo provider in allProviders)
                {
                    if (schemes.Any(s => string.Compare(s.Provider, provider.name, true) == 0))
                    {
                        selectedItems.Add(provider);
                    }
                }
            }
            return selectedItems;
        }

        /// <summary>
        /// Requests a single provider as the first page of size one, bypassing the cache. Data
        /// stays null unless the response is HTTP OK.
        /// </summary>
        public IResult<ProviderDTO> GetProvider(string provider)
        {
            var result = new Result<ProviderDTO>();
            var uri = new providerinfo { url = RuntimeSettings.Instance.serviceurl}.Provider(provider).Page(0, 1);
            var response = SendRequest(result.Validation, uri, Verb.GET);
            if (response.status == HttpStatus.OK)
            {
                var data = Convert.FromJson<ProviderInfo>(response.Result);
                result.Data = JsonMapper.Map(data);
            }
            return result;
        }
    }
}
