/*
 * Serves as the auto-enrolment application service: the constructor wires a data proxy, a scheme
 * mapper and a navigation factory from the repository manager's context, registers the domain
 * services and sets up import handlers. Almost every operation-group property hands back this same
 * instance. The opt-in and opt-out properties hand back a held implementation when one is set. The
 * access-rights methods read through Transaction.Query and write through Transaction.Command, and
 * report bad input as entries in the result's Validation collection instead of throwing. Dispose
 * detaches the progress handler the constructor attached.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autoenrolment.AppServices.DataProxies;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Security;
using SDK.ExternalServices.Interfaces;
using Enumerations = SDK.API.Interfaces.Enumerations;
using AccessRightIdentifier = SDK.DomainServices.AccessRightIdentifier;
using EmployeeEntity = SDK.DomainServices.EmployeeEntity;
using ICommonContext = SDK.DomainServices.ICommonContext;
using UserNameIdentifier = SDK.DomainServices.UserNameIdentifier;
using IValidationResult = SDK.API.Interfaces.IValidationResult;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices, IAppServiceAE, IAccessRightsOperations, ICompanySetupOperations,
        ICorrespondenceOperations, IPhasingOperations, ICyclicalReEnrolmentOperations, IExportOperations,
        IHillValleyWorkflowOperations, IImportOperations, IJsonImportOperations, IPaymentOperations,
        IAssessmentOperations, IPensionSchemeOperations, IEmployeeOperations, IOptInOperations,
        IOptOutOperations, IPostponementOperations, IRollbackOperations, ISettingsOperations
    {
        private readonly string _dataProvisionFolderPath;
        private readonly ImportMethodDictionary _importDelegates;
        /// <summary>
        /// When this field is null, OptOutOperations falls back to this instance.
        /// </summary>
        private readonly IOptOutOperations _optOutOperations;
        /// <summary>
        /// When this field is null, OptInOperations falls back to this instance.
        /// </summary>
        private readonly IOptInOperations _optInOperations;
        private IImportExportOperationsValidator _importExportOperationsValidator;
        private ExportOperation _currentOperation;
        /// <summary>
        /// These callbacks are static, so all instances of the class share them.
        /// </summary>
        private static System.Action<IResult> _restoreCallbackHandler, _backupCallbackHandler;
        private System.Func<System.IntPtr, string, bool> _asyncFunction;
        internal static readonly string logFileName;
        internal static SDK.DataProvision.CSV.EnumMap<BackupActivity> BackupActivityMap;
        private System.DateTime? _stagingDate;

        /// <summary>
        /// Looks up the valid payroll users among a fixed id and the caller's own token user id,
        /// and returns their reference numbers. Data starts as an empty collection, so it is never
        /// null.
        /// </summary>
        public IResult<ICollection<int>> UserIds()
        {
            var result = new Result<ICollection<int>> { Data = new Collection<int>() };
            Transaction.Query(result.Validation, scope =>
            {
                // The literal 1 is always queried together with the current user's id. If both are
                // the same value, the id appears twice in the array.
                int[] userIds = { 1, scope.State.Token.UserId };
                // Each user's reference is read by casting its UID to UserNameIdentifier.
                result.Data.AddRange(AEServicesDataProxy.GetValidPayrollUsers(userIds)
                    .Select(u => (u.UID as UserNameIdentifier).Reference));
            });
            return result;
        }

        /// <summary>
        /// Finds the name of the user whose reference equals userId. Data stays as an empty string
        /// unless the lambda assigns it.
        /// </summary>
        public IResult<string> Username(int userId)
        {
            var result = new Result<string> { Data = string.Empty };
            Transaction.Query(result.Validation, scope =>
            {
                // First throws InvalidOperationException when no user has a matching reference.
                result.Data = AEServicesDataProxy.GetUsers()
                    .First(u => (u.UID as UserNameIdentifier).Reference == userId).Name;
            });
            return result;
        }

        /// <summary>
        /// Validates the inputs, then loads the matching access-right records for the mapped types.
        /// It also loads the users for the requested ids, and builds one entry per user that is
        /// found. Ids with no matching user produce no entry. For example, if ids {3, 7} are asked
        /// for and only 3 exists, the result holds a single entry.
        /// </summary>
        public IResult<ICollection<ReadUserAccessRights>> GetAccessRights(int[] userIds, Enumerations.AccessRights[] accessRightTypes)
        {
            var result = new Result<ICollection<ReadUserAccessRights>> { Data = new Collection<ReadUserAccessRights>() };
            // On a null or empty argument, an error entry is logged and an empty collection is
            // returned without touching the store.
            if (!Valid(result.Validation, userIds, accessRightTypes))
            {
                return result;
            }

            Transaction.Query(result.Validation, scope =>
            {
                var accessRights = AEServicesDataProxy.GetAccessRights(userIds, Map(accessRightTypes));
                var users = AEServicesDataProxy.GetUsers(userIds.ToArray())
                    .Select(u => (u.UID as UserNameIdentifier).Reference);
                foreach (var userId in users)
                {
                    // Each record decides whether it applies to a user through its own Valid
                    // check. Duplicate right ids collapse to one before they are mapped back to
                    // the API enumeration.
                    var userRights = accessRights
                        .Where(a => a.Valid(userId))
                        .Select(a => a.AccessRightId.Value)
                        .Distinct()
                        .ToList();
                    result.Data.Add(new ReadUserAccessRights
                    {
                        UserId = userId,
                        AccessRights = EnumMapper.Map<AccessRights, Enumerations.AccessRights>(userRights).ToArray()
                    });
                }
            });
            return result;
        }

        /// <summary>
        /// Applies grant and revoke requests per user inside one command. Rights that a user
        /// already holds are not added again, and rights the user lacks are not deleted.
        /// </summary>
        public IResult SetAccessRights(CommandOperation operation, ApplyAccessRights[] requestedRights)
        {
            var result = new Result();
            // Besides validating, this call replaces null Activate and Deactivate arrays on the
            // caller's objects with empty arrays.
            if (!Valid(result.Validation, requestedRights))
            {
                return result;
            }

            var users = requestedRights.Select(a => a.UserId).Distinct().ToList();
            // The union of every requested type narrows the existing-rights query to the types
            // being changed.
            var distinctTypes = Distinct(requestedRights);
            Transaction.Command(operation, result.Validation, scope =>
            {
                var userIds = AEServicesDataProxy.GetUsers(users.ToArray())
                    .Select(u => (u.UID as UserNameIdentifier).Reference);
                var accessRights = AEServicesDataProxy.GetAccessRights(users.ToArray(), distinctTypes);
                foreach (var userId in userIds)
                {
                    var usersAccessRights = accessRights.Where(a => a.UserId == userId).ToList();
                    var usersExistingAccessRightIds = usersAccessRights
                        .Where(e => e.AccessRightId.HasValue)
                        .Select(e => e.AccessRightId.Value)
                        .ToList();
                    var usersRequests = requestedRights.Where(a => userId == a.UserId).ToList();
                    var toActivate = usersRequests.SelectMany(a => Map(a.Activate)).ToList();
                    var toDeactivate = usersRequests.SelectMany(a => Map(a.Deactivate)).ToList();

                    // When the same right is both activated and deactivated across one user's
                    // requests, that user is skipped with an error entry. The loop still goes on
                    // to the other users.
                    if (toActivate.Intersect(toDeactivate).Any())
                    {
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            ResultType = ValidationResultType.Error,
                            Description = "Conflicting access rights requested - ignoring for this user"
                        });
                    }
                    else
                    {
                        // Rights the user already holds are removed from the activate list, so no
                        // second record is added. For example, holding {A} with activate {A, B}
                        // leaves only B to add.
                        toActivate.RemoveAll(usersExistingAccessRightIds.Contains);
                        // Only rights the user actually holds stay in the deactivate list. Holding
                        // {A} with deactivate {A, C} leaves only A to delete.
                        toDeactivate.RemoveAll(a => !usersExistingAccessRightIds.Contains(a));

                        foreach (var remove in toDeactivate)
                        {
                            // Only the first record that matches each right is deleted.
                            var existing = usersAccessRights.FirstOrDefault(a => a.AccessRightId.Value == remove);
                            if (existing != null)
                            {
                                scope.State.UnitOfWork.Delete(existing);
                            }
                        }

                        foreach (var add in toActivate)
                        {
                            var unitOfWork = scope.State.UnitOfWork;
                            // Each new right is keyed by a composite identifier made from the
                            // right reference and the user reference.
                            var accessRight = new AccessRight(scope.State)
                            {
                                UID = new AccessRightIdentifier { AccessRightReference = add, UserReference = userId }
                            };
                            unitOfWork.Add(accessRight);
                        }
                    }
                }
                // Completed is reached after every user has been processed, even when some users
                // were skipped because of conflicts.
                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, so at most one error entry is logged.
        /// </summary>
        private static bool Valid(ICollection<IValidationResult> log, ApplyAccessRights[] accessRights)
        {
            if (accessRights == null || accessRights.Length == 0)
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "No access right types provided" });
                return false;
            }

            foreach (var accessRight in accessRights)
            {
                // Null arrays are normalised here because SelectMany and Map in the later steps
                // enumerate them.
                if (accessRight.Activate == null)
                {
                    accessRight.Activate = new Enumerations.AccessRights[0];
                }
                if (accessRight.Deactivate == null)
                {
                    accessRight.Deactivate = new Enumerations.AccessRights[0];
                }
            }

            var users = accessRights.Select(a => a.UserId).Distinct().ToList();
            var types = Distinct(accessRights);
            if (!users.Any())
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "No users provided" });
                return false;
            }
            // This check fails when every request has empty Activate and Deactivate arrays.
            if (!types.Any())
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "No access rights provided" });
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rejects null or empty user ids first, then null or empty types. Each failure logs
        /// exactly one error entry.
        /// </summary>
        private static bool Valid(ICollection<IValidationResult> log, int[] userIds, Enumerations.AccessRights[] accessRightTypes)
        {
            if (userIds == null || userIds.Length == 0)
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "No user Ids provided" });
                return false;
            }
            if (accessRightTypes == null || accessRightTypes.Length == 0)
            {
                log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "No access right types provided" });
                return false;
            }
            return true;
        }

        /// <summary>
        /// These overloads convert between the domain AccessRights enumeration and the API
        /// enumeration through EnumMapper, for single values and for arrays.
        /// </summary>
        private static Enumerations.AccessRights Map(AccessRights accessRight)
        {
            return EnumMapper.Map<AccessRights, Enumerations.AccessRights>(accessRight);
        }

        private static AccessRights Map(Enumerations.AccessRights accessRight)
        {
            return EnumMapper.Map<Enumerations.AccessRights, AccessRights>(accessRight);
        }

        private static Enumerations.AccessRights[] Map(AccessRights[] accessRights)
        {
            return EnumMapper.Map<AccessRights, Enumerations.AccessRights>(accessRights);
        }

        private static AccessRights[] Map(Enumerations.AccessRights[] accessRights)
        {
            return EnumMapper.Map<Enumerations.AccessRights, AccessRights>(accessRights);
        }

        /// <summary>
        /// Builds the deduplicated union of all activated and deactivated types across the requests
        /// and converts it to the domain enumeration. For example, requests {Activate [X],
        /// Deactivate [Y]} and {Activate [X]} give [X, Y].
        /// </summary>
        private static AccessRights[] Distinct(ApplyAccessRights[] accessRights)
        {
            var activate = accessRights.SelectMany(a => a.Activate).Distinct();
            var deactivate = accessRights.SelectMany(a => a.Deactivate).Distinct();
            return Map(activate.Concat(deactivate).Distinct().ToArray());
        }

        /// <summary>
        /// Assigned in the constructor from the repository manager's context.
        /// </summary>
        protected IAEServicesDataProxy AEServicesDataProxy { get; set; }

        protected IPhasedPensionSchemeMapper PhasedSchemeMapper { get; set; }

        internal string _archiveFolderName = "archive";

        /// <summary>
        /// The base constructor runs first. The data proxy, the mapper and the navigation factory
        /// are then all built from the same manager context.
        /// </summary>
        public AppServiceAE(IMappingContainerAssembly mapperAssembly, IToken token, IRepositoryManager manager,
            IExternalServiceProvider serviceProvider, IAuthorisation authorisationProvider,
            IPessimisticLockInternal lockProvider, IProfiler profiler, IAppServiceProxy proxy)
            : base(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
            var context = manager.Context as ICommonContext;
            AEServicesDataProxy = new DataProxies.AEServicesDataProxy(context);
            PhasedSchemeMapper = new PhasedPensionSchemeMapper(DTOMapper);
            // This replaces the NavigationFactory on the manager that was passed in, so the change
            // is visible to anything else that uses that manager.
            manager.NavigationFactory = new AENavigationFactory(context);

            // Each domain service is registered with the base so the operations can use it.
            RegisterDomainService(new EmployeeService());
            RegisterDomainService(new ExportService(ExportFolderPath));
            RegisterDomainService(new AutoenrolmentService());
            RegisterDomainService(new EmployeePensionService());
            RegisterDomainService(new NotificationService());
            RegisterDomainService(new OptInService());
            RegisterDomainService(new OptOutService());
            RegisterDomainService(new PostponementService());
            RegisterDomainService(new ImportService());
            RegisterDomainService(new AssessmentService());
            RegisterDomainService(new AssessmentService());
            RegisterDomainService(new CyclicalReEnrolmentService());
            RegisterDomainService(new PhasingService());

            // Maps each import type to its handler. Both opt-out import types share ImportOptOut.
            _importDelegates = new ImportMethodDictionary
            {
                { ImportType.PensionOptOuts, ImportOptOut },
                { ImportType.ProviderOptOut, ImportOptOut },
                { ImportType.PensionOptIns, ImportOptIn }
            };

            _dataProvisionFolderPath = PensionDataPath();
            _importExportOperationsValidator = new ImportExportOperationsValidator();
            // Dispose removes this same handler, so the subscription lasts only for the instance's
            // lifetime.
            OperationProgressEvent += DomainOperationProgressEvent;
        }

        /// <summary>
        /// The handler is detached and the validator is released before the base class disposes.
        /// </summary>
        public override void Dispose()
        {
            OperationProgressEvent -= DomainOperationProgressEvent;
            _importExportOperationsValidator = null;
            base.Dispose();
        }

        /// <summary>
        /// Each operation-group property except the opt-in and opt-out ones returns this instance.
        /// Callers reach every group through one object.
        /// </summary>
        public IAccessRightsOperations AccessRightsOperations {
            get { return this; } }

        public IAssessmentOperations AssessmentOperations {
            get { return this; } }

        public IEmployeeOperations EmployeeOperations => this;

        /// <summary>
        /// A held opt-in implementation takes priority over this instance.
        /// </summary>
        public IOptInOperations OptInOperations => _optInOperations ?? this;

        /// <summary>
        /// A held opt-out implementation takes priority over this instance.
        /// </summary>
        public IOptOutOperations OptOutOperations => _optOutOperations ?? this;

        public IPaymentOperations PaymentOperations => this;

        public IPensionSchemeOperations PensionSchemeOperations => this;

        public IExportOperations ExportOperations => this;

        public IImportOperations ImportOperations => this;

        public ISettingsOperations SettingsOperations => this;

        public ICorrespondenceOperations CorrespondenceOperations => this;

        public IPostponementOperations PostponementOperations => this;

        public ICompanySetupOperations CompanySetupOperations => this;

        public IRollbackOperations RollbackOperations => this;

        public IHillValleyWorkflowOperations HillValleyWorkflowOperations => this;

        public IJsonImportOperations JsonImportOperations => this;

        public ICyclicalReEnrolmentOperations CyclicalReEnrolmentOperations => this;

        public IPhasingOperations PhasingOperations => this;

        /// <summary>
        /// Resolves validators by the simple type name, so a DTO type named EmployeeDTO gets the
        /// employee validators.
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators<T>() {
            return GetValidators(typeof(T).Name);
        }

        /// <summary>
        /// Only the name "EmployeeDTO" has validators, which are taken from EmployeeEntity's
        /// property validators. Any other name returns null, so callers must handle a null result.
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            if (dtoName == "EmployeeDTO")
            {
                return DTOHelpers.GetPropertyValidators<EmployeeEntity>();
            }
            return null;
        }

        /// <summary>
        /// Forwards to the name-based overload using T's simple name, along with the data and the
        /// projected entity.
        /// </summary>
        public ICollection<IPropertyValidator> GetValidators<T>(T data, IProjectedDomainEntity entity) where T : IDTO
        {
            return GetValidators(typeof(T).Name, data, entity);
        }

        /// <summary>
        /// Forwards to the name-based overload using T's simple name, along with the data.
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            return GetValidators(typeof(T).Name, data);
        }
    }
}
