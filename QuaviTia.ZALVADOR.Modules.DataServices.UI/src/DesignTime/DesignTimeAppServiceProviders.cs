/*
 * Implements IAppServiceProviders, but only two members do any work. Upgrade returns a new Result.
 * The PayrollOperations getter creates a DesignTimePayrollOperations on first read and returns
 * that same instance afterwards. Every other method throws NotImplementedException, including
 * Dispose and Startup. The remaining operation properties are get-only auto-properties that are
 * never assigned here, so they read as null. Callers can use only those two members without
 * hitting an exception or a null reference.
 */
using System;
using System.Collections.Generic;
using SDK.AppServices;

namespace DataServices.UI.DesignTime
{
    using SDK.API.Interfaces;

    using PensionProviders.AppServices.Interfaces;
    using PensionProviders.AppServices.Interfaces.PdxFileSystem;
    using PensionProviders.AppServices.Interfaces.Providers;
    using PensionProviders.AppServices.Interfaces.Submissions;

    /// <summary>
    /// There is no explicit constructor, so the default one leaves the backing field and all
    /// auto-properties null until PayrollOperations is first read.
    /// </summary>
    public class DesignTimeAppServiceProviders: IAppServiceProviders
    {
        /// <summary>
        /// Backing field for PayrollOperations; it stays null until the getter's first call fills
        /// it, and nothing resets it afterwards.
        /// </summary>
        private IPayrollOperations _payrollOperations;

        /// <summary>
        /// From here on every method except Upgrade throws without reading its arguments, so null,
        /// empty or invalid inputs make no difference to the outcome.
        /// </summary>
        public IResult AddMockJsonToLogManager(string provider)
        {
            throw new NotImplementedException();
        }

        public IResult Caching(CommandOperation operation, bool enabled)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ExportStatusDTO>> CheckServiceStatus(CommandOperation operation, ExportTypeDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult<bool> CleanUp(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws before driveInfo, cleanCloudIdOnCleanup or provider are read, so no drive or
        /// cloud state is touched.
        /// </summary>
        public IResult<DriveInfoDTO> CLEANUP_FOR_DEBUGGING_ONLY_DO_NOT_USE_IN_PRODUCTION(DriveInfoDTO driveInfo, bool cleanCloudIdOnCleanup,
            string provider)
        {
            throw new NotImplementedException();
        }

        public IResult ClearExportHistories(List<ClearExportHistoryDTO> dtos)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The optional result parameter defaults to null; the method throws whatever value is
        /// passed.
        /// </summary>
        public IResult ClearExportHistory(ClearExportHistoryDTO dto, IResult result = null)
        {
            throw new NotImplementedException();
        }

        public IResult ClearHandlers()
        {
            throw new NotImplementedException();
        }

        public IResult<DriveInfoDTO> Connect(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public IResult<int> CountHistoricalRecords()
        {
            throw new NotImplementedException();
        }

        public IValidationCollection CreateLog()
        {
            throw new NotImplementedException();
        }

        public IResult DecryptDataSource()
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ExportStatusDTO>> DeleteAllFoldersIfAllRequestsComplete(CommandOperation operation, DriveInfoDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult<bool> DeleteFolder(CommandOperation operation, DriveInfoDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult DeleteInProgressRequests(DriveInfoDTO dto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Because Dispose throws, a using block or container that disposes this object gets
        /// NotImplementedException at disposal time.
        /// </summary>
        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public IResult<DriveStatusDTO> DownloadFile(CommandOperation operation, DriveDownloadDTO dto)
        {
            throw new NotImplementedException();
        }

        public ICollection<IDtoDescriptor> DtoDescriptors()
        {
            throw new NotImplementedException();
        }

        public ICollection<string> DtoNames()
        {
            throw new NotImplementedException();
        }

        public IResult EncryptDataSource()
        {
            throw new NotImplementedException();
        }

        public IResult ExportV2(CommandOperation operation, ExportDTO export, ExportStatusDTO changes)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Overloaded with the provider-and-key form below; both throw, so neither the key/value
        /// pairs nor the string list is ever produced.
        /// </summary>
        public IResult<ICollection<KeyValuePair<string,string>>> GetAdditionalDataItems(string provider)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<string>> GetAdditionalDataItems(string provider, string key)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ExportStatusDTO>> GenerateExportStatusMockData()
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<PDXImportSummaryDTO>> GenerateImportMockData()
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<PDXSchemeDTO>> GenerateMockPensionSchemes(ImportDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult<PreviewResultDTO> GeneratePreviewMockData()
        {
            throw new NotImplementedException();
        }

        public IResult<CurrentSettingsDTO> GetCurrentSettings()
        {
            throw new NotImplementedException();
        }

        public IResult<string> GetDatasetId()
        {
            throw new NotImplementedException();
        }

        public IResult<string> GetDataSourcePath()
        {
            throw new NotImplementedException();
        }

        public IResult<List<ImportHistoryDTO>> GetEmployeeImportHistories(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<EmployeeForPDXSummaryDTO>> GetEmployeesInfoForPDXSummaries(CommandOperation operation, List<string> payrollIDs = null)
        {
            throw new NotImplementedException();
        }

        public IResult<PDXImportDTO> GetImportData(CommandOperation operation, ImportDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult<DateTime> GetImportHighWatermark(CommandOperation operation, string provider)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<PDXImportSummaryDTO>> GetPDXEmployeeImportSummaries(CommandOperation operation, ImportDTO dto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The two GetPDXPensionSchemes overloads are told apart by their arguments: provider DTOs
        /// plus drive info, or a single ImportDTO. Both throw.
        /// </summary>
        public IResult<ICollection<PDXSchemeDTO>> GetPDXPensionSchemes(CommandOperation operation, ICollection<ProviderDTO> providerDtos, DriveInfoDTO driveInfo)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<PDXSchemeDTO>> GetPDXPensionSchemes(CommandOperation operation, ImportDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ProviderDTO>> GetProviders()
        {
            throw new NotImplementedException();
        }

        public IResult<ImportExportRequestType> GetProviderSubmissionPreference(string provider)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ProviderDTO>> GetProvidersWithSchemes()
        {
            throw new NotImplementedException();
        }

        public IResult<string> GetSubmissionsPath()
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<PDXSchemeDTO>> GetSyncedPDXSchemes()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The four GetValidators overloads select by generic type, typed instance, DTO name, or
        /// name plus instance; all throw, so no validator collection is ever returned.
        /// </summary>
        public ICollection<IPropertyValidator> GetValidators<T>() where T : IDTO
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators<T>(T data) where T : IDTO
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            throw new NotImplementedException();
        }

        public IResult<bool> IsDataServicesConfigured()
        {
            throw new NotImplementedException();
        }

        public IResult<bool> IsImportDataAvailable()
        {
            throw new NotImplementedException();
        }

        public IResult LaunchUri(RegistrationDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ExportStatusDTO>> LoadHistoricalData(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Lock, Status and Unlock take params arrays, so a call with no identifiers passes an
        /// empty array; each still throws rather than returning ILockResult entries.
        /// </summary>
        public ILockResult[] Lock(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        public IResult ManuallySetSubmissionState(CommandOperation operation, ExportManualStateDTO dto, IResult result = null)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// List form of ManuallySetSubmissionState; it throws before any DTO in the list is
        /// visited.
        /// </summary>
        public IResult ManuallySetSubmissionStates(CommandOperation operation, List<ExportManualStateDTO> dtos)
        {
            throw new NotImplementedException();
        }

        public IResult MultiThreaded(CommandOperation operation, bool enabled)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<ExportStatusDTO>> Preview(CommandOperation operation, PreviewDTO preview)
        {
            throw new NotImplementedException();
        }

        public IResult RegisterHandler<T>(Action<T> handler) where T : IPdxMessage
        {
            throw new NotImplementedException();
        }

        public IResult RemoveSyncOnPDXSchemes(CommandOperation operation, ICollection<PDXSchemeDTO> schemeDtos)
        {
            throw new NotImplementedException();
        }

        public IResult<string> ResetDatasetId()
        {
            throw new NotImplementedException();
        }

        public IResult SetActiveMembershipAchieved(CommandOperation operation, List<ActiveMembershipAchievedDTO> activeMembershipDates)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SetDatasetId, ResetDatasetId and GetDatasetId all throw, so no dataset id can be read or
        /// written through this class.
        /// </summary>
        public IResult<string> SetDatasetId(Guid guid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns void, so the exception is the only outcome a caller sees; there is no result
        /// object to inspect.
        /// </summary>
        public void SetProfileVerbose(CommandOperation operation, bool value)
        {
            throw new NotImplementedException();
        }

        public IResult SetProviderSubmissionPreference(string provider, ImportExportRequestType requestType)
        {
            throw new NotImplementedException();
        }

        public IResult SetSubmissionsPath(CommandOperation operation, string submissionsPath)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Startup throws as well, so any start sequence that calls it on this object stops at that
        /// point.
        /// </summary>
        public void Startup()
        {
            throw new NotImplementedException();
        }

        public ILockResult[] Status(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This Status overload is chosen by its CommandOperation and DriveInfoDTO arguments rather
        /// than client identifiers, and it also throws.
        /// </summary>
        public IResult<DriveStatusDTO> Status(CommandOperation operation, DriveInfoDTO infoDto)
        {
            throw new NotImplementedException();
        }

        public IResult StoreImportHistoryData(CommandOperation operation, List<PayrollImportSummaryDTO> summaries)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Public name-based Template; the generic Template&lt;T&gt; is implemented explicitly
        /// further down.
        /// </summary>
        public object Template(string dtoName)
        {
            throw new NotImplementedException();
        }

        public ILockResult[] Unlock(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        public IResult UpdateAdditionalDataItems(string provider, ICollection<KeyValuePair<string,string>> additionalData)
        {
            throw new NotImplementedException();
        }

        public IResult UpdateSyncedPDXSchemes(CommandOperation operation, ICollection<PDXSchemeDTO> schemeDtos, MatchedPDXSchemesDTO matchedSchemesDto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The only method here that returns normally: each call builds a new Result and does no
        /// upgrade work.
        /// </summary>
        public IResult Upgrade()
        {
            return new Result();
        }

        public IResult UploadCSVFiles(CommandOperation operation, ImportDTO dto)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<DriveStatusDTO>> UploadJson(CommandOperation operation, DriveUploadJsonDTO dto)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Explicit IDTOValidation implementation, so Template&lt;T&gt; can be called only through
        /// an IDTOValidation reference, not through this class's own type.
        /// </summary>
        T IDTOValidation.Template<T>()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// These properties, together with PersistenceOperations and DebugOperations below, have no
        /// initializer and are never assigned, so each returns null and dereferencing one throws
        /// NullReferenceException.
        /// </summary>
        public IEventBus Events { get; }
        public IDriveOperations DriveOperations { get; }
        public IProviderOperations ProviderOperations { get; }
        public IExportOperations ExportOperations { get; }
        public IImportOperations ImportOperations { get; }
        public IMessagingOperations MessageOperations { get; }
        public ISettingsOperations SettingsOperations { get; }
        /// <summary>
        /// Lazily created: the first read builds a DesignTimePayrollOperations and stores it in
        /// _payrollOperations, so later reads return the same object rather than a new one.
        /// </summary>
        public IPayrollOperations PayrollOperations
        {
            get
            {
                if (_payrollOperations == null)
                {
                    _payrollOperations = new DesignTimePayrollOperations();
                }
                return _payrollOperations;
            }
        }

        public IPersistenceStoreOperations PersistenceOperations { get; }

        public IDebugOperations DebugOperations { get; }

        /// <summary>
        /// Unlike ClearExportHistory and ManuallySetSubmissionState, this takes a required result
        /// argument; it throws like the rest.
        /// </summary>
        public IResult MarkUpdateAsCompleted(CommandOperation operation, string provider, List<Summary> dto, IResult result)
        {
            throw new NotImplementedException();
        }
    }
}
