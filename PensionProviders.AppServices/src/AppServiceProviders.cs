/*
 * Implements the pension-provider application services as one object that answers for drive,
 * provider, export, import, messaging, settings, payroll, persistence-store and debug operations.
 * Most operation properties return the object itself; the drive and import properties instead
 * build a proxy once and cache it by interface type. Drive calls check the connection first and
 * record failures as entries in the result's validation collection rather than throwing. Settings
 * and additional-data calls each open a short-lived repository through Persister and dispose it at
 * the end of the call. Message handlers are kept in a list and matched to messages by their exact
 * compile-time type.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using Common.Services;
using Common.Services.Extensions;
using Common.Services.Uris;
using Newtonsoft.Json.Linq;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using PensionProviders.AppServices.Persistence;
using PensionProviders.AppServices.Providers;
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.AppServices.Providers.Request_Commands;
using PensionProviders.DomainServices.Projections;
using PensionProviders.DomainServices.Services;
using SDK.API.Interfaces;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using DTOHelpers = SDK.AppServices.DTOHelpers;

#endregion

namespace PensionProviders.AppServices
{
    /// <summary>
    /// App services class for the pension providers.
    /// </summary>
    public partial class AppServiceProviders : BaseAppServices,
        IAppServiceProviders,
        IDriveOperations,
        IProviderOperations,
        IExportOperations,
        IImportOperations,
        IMessagingOperations,
        ISettingsOperations,
        IPayrollOperations,
        IPersistenceStoreOperations,
        IDebugOperations
    {
        /// <summary>
        /// Gets or sets the provider services data proxy.
        /// </summary>
        /// <value>The provider services data proxy.</value>
        protected DomainServices.Interfaces.DataProxies.IProviderServicesDataProxy ProviderServicesDataProxy { get; set; }

        /// <summary>
        /// Operation proxies
        /// </summary>
        public Dictionary<Type, object> OperationProxies = new Dictionary<Type, object>();

        /// <summary>
        /// All delegate handlers
        /// </summary>
        private readonly List<Tuple<Type, object>> _handlers = new List<Tuple<Type, object>>();

        /// <summary>
        /// All watermarks
        /// </summary>
        public Dictionary<string, DateTime> TemporaryWatermarks = new Dictionary<string, DateTime>();

        /// <summary>
        /// Construct an instance of the AppServiceProviders class.
        /// </summary>
        /// <param name="mapperAssembly">An interface to a mapper assembly</param>
        /// <param name="token">Instance of th Token holding the current Principal</param>
        /// <param name="manager">An interface to the repository manager for this application</param>
        /// <param name="serviceProvider">An interface to the configured external service provider</param>
        /// <param name="authorisationProvider">An interface to the authorisation utilities</param>
        /// <param name="lockProvider">An interface to an pessimistic lock manager</param>
        /// <param name="profiler">An interface to the performance monitor</param>
        /// <param name="proxy">An interface to a proxy utility that can be used to construct new instances of IAppService proxy</param>
        public AppServiceProviders(
            IMappingContainerAssembly mapperAssembly,
                                    IToken token,
                                    IRepositoryManager manager,
                                    IExternalServiceProvider serviceProvider,
                                    IAuthorisation authorisationProvider,
                                    IPessimisticLockInternal lockProvider,
                                    IProfiler profiler,
                                    IAppServiceProxy proxy)
            : base(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {

            // The as-cast yields null when the manager's context is not an ICommonContext, and
            // that null is then handed to both the data proxy and the navigation factory built
            // below.
            ICommonContext context = manager.Context as ICommonContext;

            // Every provider-service lookup in this class, such as the company read in Connect and
            // CleanUp, goes through this proxy built over the repository manager's context.
            ProviderServicesDataProxy = new DataProxies.ProviderServicesDataProxy(context);

            // This replaces the navigation factory on the shared repository manager, so it affects
            // any other user of that manager, not only this class.
            manager.NavigationFactory = new ProviderNavigationFactory(context);
            // Registers the pension domain service with the base class once, when the object is
            // built.
            RegisterDomainService(new PensionService());
        }

        /// <summary>
        /// Runs a legacy migration before the general upgrade routine. The legacy step runs only
        /// when old logs exist and no export submissions are stored yet. It then drops both export
        /// tables, sets the schema version to 1.1.0 and imports the old logs.
        /// </summary>
        private void Upgrade(IValidationCollection log)
        {
            UpgradeRoutines upgrader = new UpgradeRoutines();
            // The repository is disposed before the general upgrade below runs, so the two steps
            // never hold the store open at the same time.
            using (PensionProvidersRepository persister = Persister( log ))
            {
                // The submission count guards the destructive branch: if even one export
                // submission exists, no tables are dropped and no logs are re-imported.
                if (upgrader.DoLogsExist(persister) && persister.DataProxy.GetNumberExportSubmissions() == 0)
                {
                    persister.Repository.DropTable("ExportEmployee");
                    persister.Repository.DropTable("ExportSubmission");
                    // The version is set before the logs are imported, so the import and the later
                    // general upgrade both start from 1.1.0.
                    persister.Repository.SetDatabaseVersion(new Persistence.Version(1, 1, 0));

                    upgrader.ImportLogs(persister.Repository, ProviderServicesDataProxy);
                }
            }


            // This general upgrade runs on every call, whether or not the legacy branch above ran.
            upgrader.Upgrade( Token, log, ProviderServicesDataProxy );
        }

        
        #region Properties

        /// <summary>
        /// Gets the drive.
        /// </summary>
        /// <value>The drive.</value>
        public IDriveOperations DriveOperations
        {
            // The proxy is created lazily on first access and then reused from OperationProxies.
            // Later reads return the same instance unless that dictionary is changed from outside,
            // since it is a public field.
            get
            {
                if (OperationProxies.ContainsKey(typeof (IDriveOperations)))
                    return OperationProxies[typeof (IDriveOperations)] as IDriveOperations;
                IDriveOperations newProxy = GetProxy<IDriveOperations>();
                OperationProxies.Add(typeof (IDriveOperations), newProxy);
                return newProxy;
            }
        }

        /// <summary>
        /// Gets the provider.
        /// </summary>
        /// <value>The provider.</value>
        public IProviderOperations ProviderOperations
        {
            // Provider operations are implemented on this class, so no proxy is needed and the
            // object returns itself.
            get { return this; }
        }

        /// <summary>
        /// Gets the export.
        /// </summary>
        /// <value>The export.</value>
        public IExportOperations ExportOperations
        {
            get { return this; }
        }

        /// <summary>
        /// Gets the import.
        /// </summary>
        /// <value>The import.</value>
        public IImportOperations ImportOperations
        {
            // Follows the same lazy, cached pattern as DriveOperations, keyed by the
            // IImportOperations type.
            get
            {
                if (OperationProxies.ContainsKey(typeof (IImportOperations)))
                    return OperationProxies[typeof (IImportOperations)] as IImportOperations;
                IImportOperations newProxy = GetProxy<IImportOperations>();
                OperationProxies.Add(typeof (IImportOperations), newProxy);
                return newProxy;
            }
        }

        /// <summary>
        /// The messaging, settings, payroll, persistence and debug views are all this same
        /// instance, so they share the handler list and the same repository access.
        /// </summary>
        public IMessagingOperations MessageOperations { get { return this; } }

        public ISettingsOperations SettingsOperations { get { return this; } }

        public IPayrollOperations PayrollOperations { get { return this; } }

        public IPersistenceStoreOperations PersistenceOperations { get { return this; } }

        public IDebugOperations DebugOperations { get { return this; } }

        #endregion Properties

        #region Interface compliance methods

        /// <summary>
        /// Get the validators implied by the type T
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators<T>()
        {
            // The type's simple name is used as the lookup key, so a class named EmployeeDTO in
            // any namespace matches the special case below.
            return GetValidators(typeof(T).Name);
        }

        /// <summary>
        /// Get the validators implied by the name
        /// </summary>
        /// <param name="dtoName"></param>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            // For any of the DTO's exposed by the App Services that support Add / Update then specialise their validators
            if (dtoName == "EmployeeDTO")
            {
                // Only the name "EmployeeDTO" gets validators, and they are built from
                // EmployeeEntity's property rules. The comparison is case-sensitive, and any other
                // name, including null, falls through to null.
                return DTOHelpers.GetPropertyValidators<EmployeeEntity>();
            }
            return null;
        }

        /// <summary>
        /// Get the validators implied by the supplied data
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            return GetValidators(typeof(T).Name, data);
        }

        /// <summary>
        /// Get the validators implied by the name and supplied data
        /// </summary>
        /// <param name="dtoName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            // This overload returns null for every name and data combination, including
            // EmployeeDTO, so data-specific validation yields nothing here.
            return null;
        }

        /// <summary>
        /// Return a templated object of requested type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public override T Template<T>()
        {
            // Returns the type's default, which is null for reference types, so callers get no
            // populated template.
            return default(T);
        }

        /// <summary>
        /// Return a templated object of requested data
        /// </summary>
        /// <param name="dtoName"></param>
        /// <returns></returns>
        public override object Template(string dtoName)
        {
            return null;
        }

        /// <summary>
        /// Return a collection of the DtoName (s) that this service relates to
        /// </summary>
        /// <returns></returns>
        public override ICollection<string> DtoNames()
        {
            // The DTO names are derived from the IAppServiceProviders interface type rather than
            // from this class.
            return GetDtoTypes(typeof(IAppServiceProviders));
        }

        /// <summary>
        /// Return a collection of the DtoDescriptor (s) describing the DTO
        /// </summary>
        /// <returns></returns>
        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            // Only one descriptor is produced, for EmployeeDTO, which matches the single name that
            // receives validators in GetValidators.
            ICollection<IDtoDescriptor> desc = new Collection<IDtoDescriptor>();
            desc.Add(DTOHelpers.GetDtoDescriptor<EmployeeEntity>("EmployeeDTO"));
            return desc;
        }

        #endregion Interface compliance methods

        private Common.Services.Response SendRequest(IValidationCollection log, BaseUri uri, Common.Services.Verb type, string json = null)
        {
            // A new RequestHandler is built for each call, and the response's validation outcome
            // is copied into the supplied log before it is returned. The caller therefore still
            // has to check the log, because no exception is thrown here.
            Common.Services.Response response = new RequestHandler(Profiler).SendRequest(uri, type, json);
            Validate.Response(response, log);
            return response;
        }

        internal PensionProvidersRepository Persister(IValidationCollection log)
        {
            // Each call opens a new repository bound to the current token and log. Callers wrap it
            // in using so it is disposed when the operation ends.
            return new PensionProvidersRepository(Token, log);
        }

        internal PersistedSettings GetOrCreate(IValidationCollection log, PensionProvidersRepository persister)
        {
            // Settings are treated as a single row. When none is stored, a new default instance is
            // written at once, so callers always receive a persisted object.
            PersistedSettings result = persister.DataProxy.GetPersistedSettings();

            if (result == null)
            {
                result = new PersistedSettings();
                persister.Repository.AddOrUpdate(result);
            }

            return result;
        }

        /// <summary>
        /// Reading the dataset id has a side effect: it creates and stores the settings row when
        /// none exists yet.
        /// </summary>
        internal Guid GetDatasetId(IValidationCollection log)
        {
            using (PensionProvidersRepository persister = Persister(log))
            {
                PersistedSettings settings = GetOrCreate(log, persister);
                return settings.DatasetID;
            }
        }

        /// <summary>
        /// A null settings argument is ignored without logging anything.
        /// </summary>
        internal void SaveSettings(IValidationCollection log, PersistedSettings settings)
        {
            if (settings != null)
            {
                using (PensionProvidersRepository persister = Persister(log))
                {
                    // Keeps exactly one settings row. With zero rows, or with two or more, the
                    // table is cleared and the supplied settings added, so two stored rows
                    // collapse into this one. With exactly one row, it is updated in place.
                    if (persister.Repository.Count<PersistedSettings>() != 1)
                    {
                        persister.Repository.Clear<PersistedSettings>();
                        persister.Repository.AddOrUpdate(settings);
                    }
                    else
                    {
                        persister.Repository.Update(settings);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the id now stored: the supplied guid when one is given, otherwise a new random
        /// one. Passing a specific Guid re-assigns that value, while passing nothing rotates the
        /// dataset to a fresh id.
        /// </summary>
        internal Guid ResetDatasetId(IValidationCollection log, Guid? guid = null)
        {
            PersistedSettings entity;

            using (PensionProvidersRepository persister = Persister(log))
            {
                entity = GetOrCreate(log, persister);
                // Example: ResetDatasetId(log) stores and returns a new Guid.NewGuid() value,
                // while ResetDatasetId(log, g) stores and returns g itself.
                entity.DatasetID = (guid.HasValue) ? guid.Value : Guid.NewGuid();

                persister.Repository.Update(entity);
            }

            return entity.DatasetID;
        }

        #region IDriveOperations

        public IResult<DriveInfoDTO> Connect(CommandOperation operation)
        {
            Result<DriveInfoDTO> result = new Result<DriveInfoDTO>();
            // A failed connection check returns at once with Data unset and the failure entries
            // already in the validation collection.
            Validate.Connection(result.Validation);

            if (result.Fail())
                return result;

            result.Data = Connect(result.Validation);
            return result;
        }

        private DriveInfoDTO Connect(IValidationCollection log)
        {
            // The connect command is keyed by the company's UID as read through the provider data
            // proxy.
            Company company = ProviderServicesDataProxy.GetCompany();

            ConnectCommand command = new ConnectCommand(log, Token, Profiler, company.CompanyUid);
            // The command runs before the dataset id is read, so its AccessToken is set when the
            // DTO below is built. Any failure it hits is written into the same log.
            command.Execute();

            // Reading the id may create the settings row, as described at GetDatasetId, so a first
            // connect also initialises settings.
            Guid guid = GetDatasetId(log);

            DriveManager driveManager = new DriveManager(Profiler);
            // The DTO bundles the access token, the stored dataset id and a drive folder value
            // produced by DriveManager.GenerateGUID.
            return new DriveInfoDTO
            {
                AccessToken = command.AccessToken,
                DatasetID = guid.ToString(),
                DriveFolder = driveManager.GenerateGUID()
            };
        }

        public IResult<bool> CleanUp( CommandOperation operation )
        {
            Result<bool> result = new Result<bool>();

            // CleanUp returns early when the connection check fails, leaving Data unset.
            Validate.Connection( result.Validation );
            if (!result.Validation.Succeeded)
                return result;

            Company company = ProviderServicesDataProxy.GetCompany();

            ConnectCommand command = new ConnectCommand( result.Validation, Token, Profiler, company.CompanyUid );

            try
            {
                // An exception here is turned into a ConnectionFailure entry rather than
                // propagated, so the method always reaches the line that sets Data.
                command.CleanupCloudId();
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred, because a wrapped failure usually
                // carries its real cause there.
                result.Validation.Add( new ValidationResultClientImpl()
                {
                    Id = (int)AppServices.Interfaces.ErrorCode.ConnectionFailure,
                    Description = ex.InnerException != null ? ex.InnerException.Message : ex.Message
                } );
            }

            // Data is computed from the result after any failure entry was added, so it reflects
            // whether the cleanup attempt logged an error.
            result.Data = TypeHelpers.Success( result );
            return result;
        }

        public IResult<ICollection<DriveStatusDTO>> UploadJson(CommandOperation operation, DriveUploadJsonDTO dto)
        {
            Result<ICollection<DriveStatusDTO>> result = new Result<ICollection<DriveStatusDTO>>();

            // DTO validation runs before the connection check, and each step returns early. A bad
            // DTO is therefore reported without touching the connection.
            Validate.Dto(dto, result.Validation);
            if (!result.Validation.Succeeded) return result;

            Validate.Connection(result.Validation);
            if (!result.Validation.Succeeded) return result;

            try
            {
                // The JSON is sent as in-memory string data under the supplied file name, into the
                // DTO's dataset and drive folder, at the configured service URL.
                new UploadCommand(result.Validation, Token, dto.AccessToken, dto.DataSetId, dto.DriveFolder,
                                  RuntimeSettings.Instance.serviceurl, Profiler)
                {
                    UploadType = UploadType.String,
                    StringData = dto.Json,
                    FileNameForDrive = dto.FileName
                }.Execute();
            }
            catch (System.Net.WebException ex)
            {
                // Only WebException is caught and recorded as a connection failure, with its
                // message placed in DebugInformation. Any other exception propagates to the
                // caller.
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ErrorCode.ConnectionFailure,
                    DebugInformation = ex.Message
                });
            }
            return result;
        }

        public IResult<DriveStatusDTO> Status(CommandOperation operation, DriveInfoDTO infoDto)
        {
            Result<DriveStatusDTO> result = new Result<DriveStatusDTO>();

            // Only the connection is checked; the result returns with no Data either way.
            Validate.Connection(result.Validation);
            if (!result.Validation.Succeeded) return result;

            return result;
        }

        public IResult<DriveStatusDTO> DownloadFile(CommandOperation operation, DriveDownloadDTO dto)
        {
            Result<DriveStatusDTO> result = new Result<DriveStatusDTO>();

            Validate.Connection(result.Validation);
            if (!result.Validation.Succeeded) return result;

            try
            {
                DriveManager driveManager = new DriveManager(Profiler);
                 // The download address combines the configured service URL with the DTO's
                 // dataset, drive folder and file name.
                 @file uri = new @file()
                  {
                    url = RuntimeSettings.Instance.serviceurl,
                    datasetId = dto.DataSetId,
                    folder = dto.DriveFolder,
                    filename = dto.DriveFile
                };
                Response response = driveManager.DownloadFile(dto.AccessToken, uri);
                // A download that does not succeed leaves Data unset. Only WebExceptions and local
                // write failures add validation entries.
                if (response.Succeeded)
                {
                    try
                    {
                        // The unzipped file name is used when the response provides one, otherwise
                        // the drive file name. The path is resolved through LocalFilePath, which
                        // throws IOException when the name escapes LocalFolder. That exception,
                        // like any other write error, is caught below as FileWriteFailure.
                        System.IO.File.WriteAllText(LocalFilePath(dto.LocalFolder, response.UnzippedFilename ?? dto.DriveFile),
                                          response.Result);
                        result.Data = new DriveStatusDTO() { Status = Interfaces.Status.Downloaded };
                    }
                    catch (Exception ex)
                    {
                        result.Validation.Add(new ValidationResultClientImpl()
                        {
                            Id = (int)ErrorCode.FileWriteFailure,
                            Description = ex.InnerException != null ? ex.InnerException.Message : ex.Message
                        });
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    Id = (int)ErrorCode.ConnectionFailure,
                    DebugInformation = ex.Message
                });
            }
            return result;
        }

        /// <summary>
        /// Resolves fileName against folder and returns the absolute path, throwing IOException
        /// unless that path lies strictly inside the folder. An empty folder means the current
        /// directory. Example: folder "C:\data" with "..\x.txt" resolves to "C:\x.txt", which lacks
        /// the prefix "C:\data\" and throws, whereas "sub\x.txt" resolves to "C:\data\sub\x.txt"
        /// and is returned.
        /// </summary>
        private static string LocalFilePath(string folder, string fileName)
        {
            string combined = Path.Combine(folder, fileName);
            string baseFolder = Path.GetFullPath(folder.Length == 0 ? "." : folder);
            // When both folder and fileName are empty the path becomes ".", which resolves to the
            // base folder itself. Lacking the trailing separator, it fails the prefix check and
            // throws.
            string fullPath = Path.GetFullPath(combined.Length == 0 ? "." : Path.Combine(baseFolder, fileName));
            // The separator is appended so that a sibling such as "C:\database" does not pass as
            // inside "C:\data". The comparison ignores case.
            string prefix = baseFolder.EndsWith(Path.DirectorySeparatorChar.ToString())
                ? baseFolder
                : baseFolder + Path.DirectorySeparatorChar;
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase))
                throw new IOException("The file name '" + fileName + "' does not lie inside the local folder.");
            return fullPath;
        }

        public IResult<bool> DeleteFolder(CommandOperation operation, DriveInfoDTO dto)
        {
            Result<bool> result = new Result<bool>();

            // Both checks run before the single test, so DTO and connection errors are collected
            // together in one result.
            Validate.Dto(dto, result.Validation);
            Validate.Connection(result.Validation);

            if (!result.Validation.Succeeded) return result;


            DriveManager driveManager = new DriveManager( Profiler );
            folder uri = new folder()
                               {
                                   url = RuntimeSettings.Instance.serviceurl,
                                   datasetId = dto.DatasetID,
                                   folderName = dto.DriveFolder
                               };
            Response response = driveManager.DeleteFolder( dto.AccessToken, uri );
            if (!response.Succeeded)
            {
                // On failure the response body is parsed as ErrorInfo JSON, and its details are
                // logged under the DeletionFailed code.
                Validate.Response( Common.Services.Convert.FromJson<ErrorInfo>( response.Result, false ), result.Validation, (int)ErrorCode.DeletionFailed );
                return result;
            }
            result.Data = true;
            return result;
        }

        /// <summary>
        /// A null URI does nothing. Otherwise the outcome of launching the browser is logged either
        /// as an information entry or as an error carrying the caller's error id.
        /// </summary>
        private void BrowseTo(BaseUri uri, IValidationCollection log, ErrorCode errorIdOnError)
        {
            if (uri == null)
                return;

            if (uri.BrowseTo())
            {
                log.Add(new ValidationResultClientImpl()
                {
                    ResultType = ValidationResultType.Information,
                    Description = "Successfully launched browser"
                });
            }
            else
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Description = "Unable to launch browser",
                    Id = (int)errorIdOnError
                });
            }
        }

        #endregion IDriveOperations

        #region IMessagingOperations

        public IResult RegisterHandler<T>(Action<T> handler) where T : IPdxMessage
        {
            Result result = new Result();
            // Handlers are keyed by the exact generic type given at registration. Registering the
            // same handler twice means it runs twice per message.
            _handlers.Add(new Tuple<Type, object>(typeof(T), handler));

            return result;
        }

        public IResult ClearHandlers()
        {
            Result result = new Result();
            // This removes every handler of every message type at once.
            _handlers.Clear();

            return result;
        }

        public void ProgressMessage(string message)
        {
            // Only handlers registered for ProgressMessage itself receive this message.
            SendMessage(new ProgressMessage()
            {
                Message = message
            });
        }

        public void SendMessage<T>(T message) where T : IPdxMessage
        {
            // Matching uses the compile-time T at the call site, not the runtime type of the
            // message. A handler registered for an interface therefore does not see messages sent
            // as a concrete type, and the reverse also holds.
            Type messageType = typeof(T);

            // Matching handlers run in registration order on the calling thread. An exception
            // thrown by one handler stops the rest.
            foreach (Tuple<Type, object> pair in _handlers.Where(h => h.Item1 == messageType))
            {
                // The as-cast skips any stored delegate whose signature does not match Action<T>.
                Action<T> handler = pair.Item2 as Action<T>;
                if (handler != null)
                {
                    handler(message);
                }
            }
        }

        #endregion IMessagingOperations

        #region private methods

        /// <summary>
        /// Replaces the provider's stored additional data with the data from the import. A null or
        /// empty scheme list leaves storage untouched. If the schemes exist but none carry
        /// additional data, the incoming list is empty and every stored item for the provider is
        /// deleted.
        /// </summary>
        internal void LogUpdateAdditionalDataItems(IValidationCollection log, string provider, JsonImport import, PensionProvidersRepository persister)
        {
            if (import == null || import.pensionSchemes == null || import.pensionSchemes.Count() == 0)
                return;

            List<AdditionalData> incomingData = ReadAdditionalDataFromDto(import.pensionSchemes, provider);

            // The existing items are deleted before the new ones are added, so values absent from
            // the import are dropped rather than kept.
            DeleteAllForProvider(persister, provider);
            persister.Repository.AddMany(incomingData);
        }

        /// <summary>
        /// Flattens every scheme's key/value pairs into AdditionalData rows for one provider,
        /// skipping null schemes. Duplicates by name, value and provider are kept once. Example:
        /// the key "x" with the array ["a","a","b"] yields two rows, x=a and x=b.
        /// </summary>
        private List<AdditionalData> ReadAdditionalDataFromDto(List<PensionSchemes> pensionSchemes, string provider)
        {
            if (pensionSchemes == null || pensionSchemes.Count == 0)
            {
                return null;
            }

            List<AdditionalData> resultsList = new List<AdditionalData>();

            foreach (var pensionScheme in pensionSchemes)
            {
                if (pensionScheme == null || pensionScheme.AdditionalData == null || !pensionScheme.AdditionalData.Any())
                {
                    continue;
                }

                foreach (var additionalData in pensionScheme.AdditionalData)
                {
                    var svalue = additionalData.Value as string;
                    // Values that are neither a string nor a JArray, such as numbers or nested
                    // objects, produce no rows.
                    if (svalue != null)
                    {
                        var data = new AdditionalData()
                        {
                            PropertyName = additionalData.Key,
                            Value = svalue,
                            Provider = provider
                        };

                        if (!Exists(ref resultsList, data))
                        {
                            resultsList.Add(data);
                        }
                    }
                    else
                    {
                        // The value is a list
                        var lvalue = additionalData.Value as JArray;
                        if (lvalue != null)
                        {
                            // Null elements in the array are skipped. Each remaining element
                            // contributes its ToString() text as one separate row under the same
                            // key.
                            foreach (var v in lvalue.Where(v => v != null))
                            {
                                var data = new AdditionalData()
                                {
                                    PropertyName = additionalData.Key,
                                    Value = v.ToString(),
                                    Provider = provider
                                };

                                if (!Exists(ref resultsList, data))
                                {
                                    resultsList.Add(data);
                                }
                            }
                        }
                    }
                }
            }
            return resultsList;
        }

        public IResult<ICollection<KeyValuePair<string, string>>> GetAdditionalDataItems(string provider)
        {
            Result<ICollection<KeyValuePair<string, string>>> result = new Result<ICollection<KeyValuePair<string, string>>>()
            {
                Data = new List<KeyValuePair<string, string>>()
            };

            using (PensionProvidersRepository persister = Persister(result.Validation))
            {
                foreach (var pair in persister.DataProxy.GetAdditionalData(provider))
                {
                    string updatedKey = pair.PropertyName;

                    // Stored names listed in LOG_KEYS_TO_RENAME are returned under their
                    // replacement name. Null names and names not in the table pass through
                    // unchanged.
                    if (pair.PropertyName != null && AdditionalDataConverter.LOG_KEYS_TO_RENAME.ContainsKey(pair.PropertyName))
                    {
                        updatedKey = AdditionalDataConverter.LOG_KEYS_TO_RENAME[pair.PropertyName];
                    }

                    result.Data.Add(new KeyValuePair<string, string>(updatedKey, pair.Value));
                }
            }

            return result;
        }


        public IResult<ICollection<string>> GetAdditionalDataItems(string provider, string key)
        {
            Result<ICollection<string>> result = new Result<ICollection<string>>()
            {
                Data = new List<string>()
            };


            using (PensionProvidersRepository persister = Persister(result.Validation))
            {
                // The lookup key goes back through the same rename table before querying, so a caller
                // can pass either the original or the renamed key.
                if (key != null && !AdditionalDataConverter.LOG_KEYS_TO_RENAME.ContainsKey(key))
                {
                    foreach (var rename in AdditionalDataConverter.LOG_KEYS_TO_RENAME)
                    {
                        if (rename.Value == key)
                        {
                            key = rename.Key;
                            break;
                        }
                    }
                }

                foreach (var pair in persister.DataProxy.GetAdditionalData(provider, key))
                {
                    result.Data.Add(pair.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Only adds pairs that are not already stored with the same name, value and provider. It
        /// never deletes or changes existing rows. A null additionalData collection makes Select
        /// throw.
        /// </summary>
        public IResult UpdateAdditionalDataItems(string provider, ICollection<KeyValuePair<string, string>> additionalData)
        {
            Result result = new Result();
            
            List<AdditionalData> itemsToUpdate = new List<AdditionalData>();
            using (PensionProvidersRepository persister = Persister(result.Validation))
            {
                // The cast requires the data proxy to return a List; any other collection type
                // raises InvalidCastException here.
                List<AdditionalData> existing = (List<AdditionalData>)persister.DataProxy.GetAdditionalData(provider);
                foreach (AdditionalData data in additionalData.Select(i => new AdditionalData() { PropertyName = i.Key, Value = i.Value, Provider = provider })
                                            .Where(newValue => !Exists(ref existing, newValue)))
                {
                    // Add also removes duplicates within the incoming pairs, so the same name and
                    // value given twice is written once.
                    Add(ref itemsToUpdate, data);
                }

                foreach (AdditionalData data in itemsToUpdate)
                {
                    persister.Repository.AddOrUpdate(data);
                }
            }

            return result;
        }

        /// <summary>
        /// Adds a new copy of data when no equal item is already present, so the list never shares
        /// instances with the caller.
        /// </summary>
        private static void Add(ref List<AdditionalData> collection, AdditionalData data)
        {
            if (!Exists(ref collection, data))
            {
                collection.Add( new AdditionalData()
                {
                    PropertyName = data.PropertyName,
                    Value = data.Value,
                    Provider = data.Provider
                } );
            }
        }

        private static bool Exists(ref List<AdditionalData> collection, AdditionalData data)
        {
            // Equality uses ordinal, case-sensitive string comparison on all three fields. Two
            // null values compare as equal.
            return collection.Any(i => i.PropertyName == data.PropertyName &&
                                       i.Value == data.Value &&
                                       i.Provider == data.Provider);
        }

        private static void DeleteAllForProvider(PensionProvidersRepository persister, string provider)
        {
            // The provider's current rows are loaded first and then deleted as a batch, so rows
            // added after this read are not removed.
            ICollection<AdditionalData> existing = persister.DataProxy.GetAdditionalData(provider);
            persister.Repository.DeleteMany(existing);
        }
        #endregion private methods

        #region IDebugOperations
        public IResult<DriveInfoDTO> CLEANUP_FOR_DEBUGGING_ONLY_DO_NOT_USE_IN_PRODUCTION(DriveInfoDTO driveInfo, bool cleanCloudIdOnCleanup, string provider)
        {
            // Runs a full reset: connect, optionally clear the cloud id, delete remote requests
            // and folders, then drop five local tables. Every step's log is merged into one
            // result.
            IResult<DriveInfoDTO> result = Connect(CommandOperation.Local);

            if (cleanCloudIdOnCleanup)
            {
                result.AddToLog( CleanUp(CommandOperation.Local) );
            }

            // The check comes after the optional CleanUp, so a cleanup error also stops the method
            // before any deletion or table drop.
            if (result.Fail())
                return result;

            // The passed driveInfo is overwritten by the freshly connected values, so the
            // deletions below always target the current token, dataset and folder.
            driveInfo = result.Data; 
            result.AddToLog( DeleteInProgressRequests( driveInfo ) );
            result.AddToLog( DeleteAllFoldersIfAllRequestsComplete(CommandOperation.Local, driveInfo) );
            result.AddToLog( DeleteFolder( CommandOperation.Local, driveInfo ) );

            // The tables are dropped even when the remote deletions above logged errors, because
            // those results are merged into the log but not checked.
            using (PensionProvidersRepository persister = Persister(result.Validation))
            {
                persister.Repository.DropTable<DownloadedData>();
                persister.Repository.DropTable<EmployeeImportHistory>();
                persister.Repository.DropTable<ExportEmployee>();
                persister.Repository.DropTable<ExportEvent>();
                persister.Repository.DropTable<ExportSubmission>();
            }

            return result;
        }
        #endregion
    }
}
