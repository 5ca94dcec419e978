/*
 * Exposes the tiered-pension company, pension, settings and employee operations on one service
 * object. Each read runs inside Transaction.Query and each write inside Transaction.Command, and
 * failures are reported through the Result's Validation. Writes are queued on State.UnitOfWork and
 * committed when scope.Completed is called. The constructor builds the shared data proxy, mappers,
 * alert generator and validator factory, installs a navigation factory and registers the employee
 * and pension domain services that typed transactions hand out as scope.Service. Employee data
 * moves from GetEmployees to RecalculateGARRADEXData to UpdateEmployees. Scheme migration first
 * finds the employee pensions to close, then migrates them, then stores the closed company schemes
 * under the PayData folder.
 */
using GARRADEX.AppServices.DataProxies;
using GARRADEX.AppServices.Interfaces;
using GARRADEX.AppServices.Interfaces.DTOs;
using GARRADEX.DomainServices;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using static SDK.AppServices.DTOHelpers;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.ExternalServices.Interfaces;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using GARRADEXEmployerType = SDK.DomainServices.Interfaces.GARRADEXEmployerType;
using PensionContributionType = SDK.DomainServices.Interfaces.PensionContributionType;

namespace GARRADEX.AppServices
{
    /// <summary>
    /// One instance implements the main interface and all four operation interfaces, so every
    /// operation shares the same transaction helper, State and mappers.
    /// </summary>
    public class AppServiceGARRADEX : BaseAppServices, IAppServiceGARRADEX, ICompanyOperations, IPensionOperations, ISettingsOperations, IEmployeeOperations
    {
        /// <summary>
        /// Source of the Company record that nearly every operation starts from. Created once in
        /// the constructor.
        /// </summary>
        protected INHSServicesDataProxy GARRADEXServicesDataProxy { get; set; }

        /// <summary>
        /// Converts between employee entities, GARRADEX data entities and their DTOs. It is built
        /// on the base DTOMapper.
        /// </summary>
        protected IEmployeeDataMapper GARRADEXDataMapper { get; set; }

        /// <summary>
        /// Turns the field metadata returned by a recalculation into the FieldParameters collection
        /// given back to the caller.
        /// </summary>
        protected IFieldParameterMapper FieldParameterMapper { get; set; }

        /// <summary>
        /// Stateful: Initialise must be called with an employee and its data before any of the
        /// alert queries are read.
        /// </summary>
        protected IEmployeeAlertGenerator EmployeeAlertGenerator { get; set; }

        /// <summary>
        /// Builds per-employee validators from an employee pension. GetEmployees passes null when
        /// no GARRADEX scheme exists.
        /// </summary>
        protected IEmployeePensionValidatorFactory EmployeePensionValidatorFactory { get; set; }

        public AppServiceGARRADEX(IMappingContainerAssembly mapperAssembly,
                             IToken token,
                             IRepositoryManager manager,
                             IExternalServiceProvider serviceProvider,
                             IAuthorisation authorisationProvider,
                             IPessimisticLockInternal lockProvider,
                             IProfiler profiler,
                             IAppServiceProxy proxy)
            : base(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
            // The context is cast once and the same instance is handed to both the data proxy and
            // the navigation factory.
            var commonContext = manager.Context as ICommonContext;
            GARRADEXServicesDataProxy = new GARRADEXServicesDataProxy(commonContext);

            // Setup data mappers
            GARRADEXDataMapper = new EmployeeDataMapper(DTOMapper);

            FieldParameterMapper = new FieldParameterMapper();

            // Setup domain object generators
            EmployeeAlertGenerator = new EmployeeAlertGenerator();
            EmployeePensionValidatorFactory = new EmployeePensionValidatorFactory();

            // Setup navigation factory
            manager.NavigationFactory = new GARRADEXNavigationFactory(commonContext);

            // Register all the domain services
            RegisterDomainService(new EmployeeService());
            // These two services are the ones reached through scope.Service in the
            // Query<IEmployeeService> and Command<IPensionService> calls below.
            RegisterDomainService(new PensionService());
        }

        /// <summary>
        /// Each of the four operation properties returns this, so callers always get this same
        /// instance behind a narrower interface.
        /// </summary>
        public ICompanyOperations CompanyOperations
        {
            get
            {
                return this;
            }
        }

        public IEmployeeOperations EmployeeOperations
        {
            get
            {
                return this;
            }
        }

        public ISettingsOperations SettingsOperations
        {
            get
            {
                return this;
            }
        }

        public IPensionOperations PensionOperations
        {
            get
            {
                return this;
            }
        }

        /// <summary>
        /// Dispatches on the type's simple name, so only types named exactly like a case in the
        /// switch get validators. For example, GetValidators&lt;EmployeeDTO&gt;() matches
        /// "EmployeeDTO".
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators<T>()
        {
            return this.GetValidators(typeof(T).Name);
        }

        /// <summary>
        /// Unknown DTO names return null rather than an empty collection, so callers must check for
        /// null.
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            switch (dtoName)
            {
                case "EmployeeDTO":
                    {
                        return DTOHelpers.GetPropertyValidators<EmployeeEntity>();
                    }
                case "PensionSchemeDTO":
                    {
                        // The helper's validators are copied into a list owned here, so the extra
                        // range validator can be appended to it.
                        var propertyValidators = new List<IPropertyValidator>(DTOHelpers.GetPropertyValidators<PensionSchemeEntity>());

                        // The lower bound is the company's current process date, fetched by a
                        // separate query transaction each time these validators are requested.
                        var result = this.GetProcessDate();
                        propertyValidators.Add(new PropertyValidatorRange
                        {
                            Error = "The intended Scheme close date cannot be before the current process data.",
                            Name = "IntendedCloseDate",
                            MinValue = result.Data
                        });

                        return propertyValidators;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// A value that is not an IDTO reaches the overload below as null. That overload does not
        /// read it.
        /// </summary>
        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            return this.GetValidators(typeof(T).Name, data as IDTO);
        }

        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            // For every DTO name and value, this returns a new, empty collection.
            var propertyValidators = new Collection<IPropertyValidator>();
            return propertyValidators;
        }

        /// <summary>
        /// No templates are provided: every type gets default(T), which is null for reference
        /// types.
        /// </summary>
        public override T Template<T>()
        {
            return default(T);
        }

        public override object Template(string dtoName)
        {
            return null;
        }

        public override ICollection<string> DtoNames()
        {
            // The DTO names are derived from the IAppServiceGARRADEX interface type.
            return GetDtoTypes(typeof(IAppServiceGARRADEX));
        }

        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            // Only the employee DTO gets a descriptor here.
            var dtoDescriptors = new Collection<IDtoDescriptor>();
            dtoDescriptors.Add(DTOHelpers.GetDtoDescriptor<EmployeeEntity>("EmployeeDTO"));
            return dtoDescriptors;
        }

        protected override void OpenAppService()
        {
            var result = new Result();

            Transaction.Command(CommandOperation.Update, result.Validation, scope =>
            {
            });
        }

        #region Company Operations

        private string PayDataPath
        {
            // Recomputed on each access. The pension service uses this folder to read and store
            // setup status, intended-close flags, the bypass flag and the closed company schemes.
            get { return Path.Combine(DataPath(), "PayData"); }
        }

        public IResult<DateTime> GetProcessDate()
        {
            var result = new Result<DateTime>();

            // The date comes straight from the Company record inside a read-only query.
            Transaction.Query(result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();

                result.Data = company.CurrentProcessDate;
            });

            return result;
        }

        public IResult<GARRADEXSetupStatusDTO> GetSetupStatus()
        {
            var setupResult = new Result<SetupStatus>();

            // The first of three separate reads. The other two are IsTieredPensionsEnabled, which
            // goes through GetSettings, and GetGARRADEXPensionScheme, each with its own
            // transaction.
            Transaction.Query<IPensionService>(setupResult.Validation, scope =>
            {
                setupResult.Data = scope.Service.GetSetupStatus(PayDataPath);
            });

            // If the query failed, Data may be unset, and its flags are then read as not set.
            var data = setupResult.Data;

            // The returned Result carries a fresh Validation. Failures in the three inner reads
            // are not copied into it and only show up as false flags.
            var result = new Result<GARRADEXSetupStatusDTO>()
            {
                Data = new GARRADEXSetupStatusDTO()
                {
                    IsTieredPensionsEnabled = IsTieredPensionsEnabled().Data,
                    CompanyTieredPensionExists = GetGARRADEXPensionScheme().Data != null,
                    OldPensionCloseFlagSet = data != null && data.IsIntendedCloseFlagSet,
                    BypassPensionCloseStep = data != null && data.BypassPensionCloseStep
                }
            };

            return result;
        }

        /// <summary>
        /// Runs as a pension-service command, so creating the scheme and updating the company
        /// commit together or not at all.
        /// </summary>
        public IResult<PensionSchemeDTO> CreateGARRADEXPensionScheme(CommandOperation operation, string name)
        {
            var result = new Result<PensionSchemeDTO>();

            Transaction.Command<IPensionService>(operation, result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();
                var settings = company.Navigation.Settings();

                var tiers = settings.Navigation.PensionTiersForProcessDate(company.CurrentProcessDate);
                // Medical school employers take the tier's MedicalSchoolContributionRate and all
                // other employer types take EmployerContributionRate. Only the first tier for the
                // process date is used, and with no tiers FirstOrDefault yields the element type's
                // default value.
                var contributionRate = settings.EmployerType == GARRADEXEmployerType.MedicalSchool
                    ? tiers.Select(t => t.MedicalSchoolContributionRate).FirstOrDefault()
                    : tiers.Select(t => t.EmployerContributionRate).FirstOrDefault();

                // Creation is delegated to the pension service. The entity is only queued for
                // insertion below, and it is stored when the scope completes.
                var garradexCompanyPension = scope.Service.CreateNewTieredPensionScheme(name, settings, contributionRate);

                //Set the company ECON
                company.ECON = settings.EconRef;

                // The new scheme and the company's changed ECON are queued in the same unit of
                // work.
                State.UnitOfWork.Add(garradexCompanyPension);
                State.UnitOfWork.Update(company);

                result.Data = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(garradexCompanyPension);
                scope.Completed();
            });

            return result;
        }

        public IResult<PensionSchemeDTO> GetGARRADEXPensionScheme()
        {
            var result = new Result<PensionSchemeDTO>();

            Transaction.Query(result.Validation, scope =>
            {
                // The company may have no GARRADEX scheme. GetSetupStatus reads a null Data here
                // as meaning no scheme exists.
                var garradexCompanyPension = GARRADEXServicesDataProxy.GetCompany().Navigation.GARRADEXCompanyPension();

                result.Data = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(garradexCompanyPension);
            });

            return result;
        }

        public IResult UpdatePensionScheme(CommandOperation operation, PensionSchemeDTO pensionSchemeDTO)
        {
            var result = new Result();

            // This is the untyped Command, so no domain service is involved: the DTO is mapped
            // back to an entity and queued for update as it is.
            Transaction.Command(operation, result.Validation, scope =>
            {
                var pension = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(pensionSchemeDTO);

                State.UnitOfWork.Update(pension);
                scope.Completed();
            });

            return result;
        }

        public IResult<ICollection<PensionSchemeDTO>> GetActiveNonGARRADEXPensionSchemes(bool includeIntendedCloseFlags = false)
        {
            var result = new Result<ICollection<PensionSchemeDTO>>();

            Transaction.Query<IPensionService>(result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();

                // Schemes are filtered by the company's current process date, so the result
                // changes as that date moves.
                var nonGARRADEXPensions = company.Navigation.ActiveNonGARRADEXCompanyPensions(company.CurrentProcessDate);

                // Only add the intended to close flags if requested
                if (includeIntendedCloseFlags)
                {
                    // The pension service reads the stored intended-close flags for these schemes
                    // from the PayData folder.
                    scope.Service.LoadIntendedCloseFlags(nonGARRADEXPensions, PayDataPath);
                }

                // With no active non-GARRADEX schemes, Data stays null instead of an empty list.
                if (nonGARRADEXPensions.Any())
                {
                    var pensionSchemeDTOs = new List<PensionSchemeDTO>();
                    foreach (var scheme in nonGARRADEXPensions)
                    {
                        // The DTO is built by hand rather than through DTOMapper. Reference is
                        // read by casting the scheme's UID, so every active scheme must carry a
                        // PensionSchemeIdentifier.
                        pensionSchemeDTOs.Add(new PensionSchemeDTO
                        {
                            UID = IdentificationMapper.IdToClient(scheme),
                            //Get the reference from the identifier
                            Reference = ((PensionSchemeIdentifier)scheme.UID).PensionReference,
                            PensionDescription = scheme.PensionDescription,
                            ProviderName = scheme.ProviderName,
                            QualifyingScheme = scheme.QualifyingScheme,
                            PensionType = EnumMapper.Map<SDK.DomainServices.Interfaces.PensionTypes, SDK.API.Interfaces.Enumerations.PensionTypes>(scheme.PensionType),
                            ProvidersReference = scheme.ProvidersReference,
                            SCONReference = scheme.SCONReference
                        });
                    }

                    result.Data = pensionSchemeDTOs;
                }
            });

            return result;
        }

        public IResult BypassPensionMigrateStep(CommandOperation operation, bool bypass)
        {
            var result = new Result();

            Transaction.Command<IPensionService>(operation, result.Validation, scope =>
            {
                // Only the bypass value is stored under PayData. The SetupStatus that
                // GetSetupStatus reads from the same folder includes a BypassPensionCloseStep
                // flag.
                scope.Service.BypassPensionCloseStep(bypass, PayDataPath);
                scope.Completed();
            });

            return result;
        }

        public IResult MigrateOldPensionSchemes(CommandOperation operation, ICollection<PensionSchemeDTO> pensionSchemes)
        {
            var result = new Result();

            // The company and GARRADEX scheme are read before any transaction opens. If no GARRADEX scheme
            // exists, the method returns a fresh Result with no validation messages and does
            // nothing.
            var company = GARRADEXServicesDataProxy.GetCompany();
            var garradexPension = company.Navigation.GARRADEXCompanyPension();

            if (garradexPension != null)
            {
                // Fills result.Validation if its query fails. A failure, or an empty list, stops
                // the migration before any command runs.
                var employeePensionIDsToClose = GetEmployeePensionsToClose(result, pensionSchemes, company);

                if (result.Validation.Succeeded && (employeePensionIDsToClose.Count > 0))
                {
                    //get the employee pensions which need to have the pension closed, and the employee update histories
                    var employeeReferences = employeePensionIDsToClose.ConvertAll(p => p.EmployeeReference).Distinct().ToList();
                    // Both loads happen before the command opens and are handed to the domain
                    // service as already-loaded collections.
                    var employeePensions = company.Navigation.EmployeePensions(employeeReferences);
                    var updateHistories = company.Navigation.EmployeeUpdateHistories(employeeReferences);

                    Transaction.Command<IEmployeeService>(operation, result.Validation, scope =>
                    {
                        // For each employee, the service returns the old pensions tagged with an
                        // operation, plus a new pension and a new year-to-date record to insert.
                        var employeeMigrationDataCollection = scope.Service.MigrateOldPensionSchemes(employeeReferences, employeePensionIDsToClose, employeePensions, updateHistories, company, garradexPension);

                        foreach (var employeeMigrationData in employeeMigrationDataCollection)
                        {
                            // Loop through close operations, and perform them on the database
                            foreach (var employeePensionCloseData in employeeMigrationData.OldPensions)
                            {
                                // Old pensions tagged with any operation other than Update or
                                // Delete are left untouched.
                                if (employeePensionCloseData.OldPensionOperation == EmployeePensionCloseData.Operation.Update)
                                {
                                    State.UnitOfWork.Update(employeePensionCloseData.OldEmployeePension);
                                }
                                else if (employeePensionCloseData.OldPensionOperation == EmployeePensionCloseData.Operation.Delete)
                                {
                                    State.UnitOfWork.Delete(employeePensionCloseData.OldEmployeePension);
                                }
                            }

                            // The new pension and its YTD record are added for every migrated
                            // employee, whatever happened to the old ones.
                            State.UnitOfWork.Add(employeeMigrationData.NewPension);
                            State.UnitOfWork.Add(employeeMigrationData.NewPensionYTD);
                        }

                        // Update last calculated dates to recalc everything
                        var employeesToUpdate = company.Navigation.EmployeesWithGARRADEXPensionScheme(employeeReferences.ToArray());

                        foreach (var employee in employeesToUpdate)
                        {
                            ResetLastCalulatedDate(employee);
                        }

                        scope.Completed();
                    });

                    // The list of closed company schemes is stored only when the migration command
                    // succeeded, in a second, separate command.
                    if (result.Validation.Succeeded)
                    {
                        // Store off the company pensions to be paid and closed, so the next run can figure out if there are any new ones
                        Transaction.Command<IPensionService>(operation, result.Validation, scope =>
                        {
                            // Map DTOs back to entities
                            var companyPensionsSchemes = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(pensionSchemes);

                            scope.Service.StoreClosedCompanyPensions(companyPensionsSchemes, PayDataPath);
                            scope.Completed();
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// List of employee pensions to be closed, based on the pension names passed in
        /// </summary>
        private List<EmployeePensionIdentifier> GetEmployeePensionsToClose(Result result, ICollection<PensionSchemeDTO> companyPensionSchemes, Company company)
        {
            // An empty scheme collection gives an empty list. Query failures go into the caller's
            // result rather than being thrown.
            var employeePensionsToClose = new List<EmployeePensionIdentifier>();

            Transaction.Query<IPensionService>(result.Validation, scope =>
            {
                if (companyPensionSchemes.Count > 0)
                {
                    // Schemes are matched by their DTO Reference. Only pensions active at the
                    // current process date are collected, and one employee can appear several
                    // times.
                    var companyReferences = companyPensionSchemes.ToList().ConvertAll(p => p.Reference);
                    var companyPensions = company.Navigation.CompanyPensions(companyReferences.ToArray());

                    foreach (var companyPension in companyPensions)
                    {
                        var employeePensions = companyPension.Navigation.ActiveEmployeePensions(company.CurrentProcessDate).ToList();

                        employeePensionsToClose.AddRange(employeePensions.ConvertAll(ep => ep.TypedUID));
                    }
                }
            });

            return employeePensionsToClose;
        }
        #endregion

        #region Settings Operations

        public IResult<SettingsDTO> GetSettings()
        {
            var result = new Result<SettingsDTO>();

            Transaction.Query(result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();

                // The settings DTO is assembled from three reads: the settings, the legislation
                // for the process date, and the pension tiers for that date.
                var settings = company.Navigation.Settings();

                //Try and get the legislation for the CurrentProcessDate
                var legislation = company.Navigation.LegislationForTaxYear(company.CurrentProcessDate);
                var pensionTiers = settings.Navigation.PensionTiersForProcessDate(company.CurrentProcessDate);

                var settingsDTO = DTOMapper.Map<Settings, SettingsDTO>(settings);
                settingsDTO.Legislation = DTOMapper.Map<Legislation, LegislationDTO>(legislation);
                settingsDTO.PensionTiers = DTOMapper.Map<PensionTier, PensionTierDTO>(pensionTiers);

                result.Data = settingsDTO;
            });

            return result;
        }

        public IResult UpdateSettings(CommandOperation operation, SettingsDTO settingsDTO)
        {
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                // Legislation for every period is loaded before the updates are queued, so the
                // pay-factor backfill in UpdateLegislation sees the stored values.
                var legislationForAllPeriods = GARRADEXServicesDataProxy.GetCompany().Navigation.Legislation();

                // Settings and legislation are queued in one command and commit together.
                UpdateSettings(settingsDTO);
                UpdateLegislation(settingsDTO.Legislation, legislationForAllPeriods);

                scope.Completed();
            });

            return result;
        }

        public IResult EnableTieredPensions(CommandOperation operation, bool enable)
        {
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var settings = GARRADEXServicesDataProxy.GetCompany().Navigation.Settings();
                // The same Enabled flag is read back by IsTieredPensionsEnabled through
                // GetSettings.
                settings.Enabled = enable;
                State.UnitOfWork.Update(settings);

                scope.Completed();
            });

            return result;
        }

        public IResult<bool> IsTieredPensionsEnabled()
        {
            var result = new Result<bool> { Data = false };

            // Goes through the full GetSettings, so legislation and tiers are loaded as well. A
            // failed read leaves the default of false, and its messages are not passed on.
            var settingsResult = GetSettings();

            if (settingsResult.Validation.Succeeded)
            {
                result.Data = settingsResult.Data.Enabled;
            }

            return result;
        }

        private void UpdateSettings(SettingsDTO settingsDTO)
        {
            // Settings are rebuilt from the DTO and queued as an update.
            var settings = DTOMapper.Map<Settings, SettingsDTO>(settingsDTO);
            State.UnitOfWork.Update(settings);
        }

        private void UpdateLegislation(LegislationDTO legislationDTO, ICollection<Legislation> legislationForAllYears)
        {
            var legislation = DTOMapper.Map<Legislation, LegislationDTO>(legislationDTO);
            State.UnitOfWork.Update(legislation);

            // Update the pay factor for all later legislation periods that have not been set
            foreach (var legislationForYear in legislationForAllYears)
            {
                // A factor below 0.01 counts as unset. Every other period with an unset factor is
                // filled, whether earlier or later; only the period being edited is skipped. For
                // example, with a DTO factor of 1.5, a period at 0 becomes 1.5 while one at 0.8
                // keeps 0.8.
                if ((legislationForYear.PayFactor < 0.01) && (((LegislationIdentifier)legislationForYear.TypedUID).EndOfTaxYear != legislation.TypedUID.EndOfTaxYear))
                {
                    // A null DTO factor writes 0, which is still below the threshold, so that
                    // period is filled again on the next update.
                    legislationForYear.PayFactor = legislationDTO.PayFactor.GetValueOrDefault();
                    State.UnitOfWork.Update(legislationForYear);
                }
            }
        }


        #endregion

        #region Employee Operations

        public IResult<ICollection<EmployeeDTO>> GetEmployees(params int[] employeeReferences)
        {
            // Data starts as an empty collection, so a failed query still returns a non-null,
            // empty list.
            var result = new Result<ICollection<EmployeeDTO>> { Data = new Collection<EmployeeDTO>() };

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();

                var garradexCompanyPension = company.Navigation.GARRADEXCompanyPension();
                var legislation = company.Navigation.LegislationForTaxYear(company.CurrentProcessDate);
                var tiers = company.Navigation.Settings().Navigation.PensionTiersForProcessDate(company.CurrentProcessDate);
                // The references pass straight through. Only employees that have the GARRADEX
                // scheme come back.
                var employees = company.Navigation.EmployeesWithGARRADEXPensionScheme(employeeReferences);

                var employeeDTOs = new List<EmployeeDTO>();

                if (employees != null)
                {
                    foreach (var employee in employees)
                    {
                        // When no GARRADEX scheme exists, each employee is set up with a null pension,
                        // and AdjustThisPeriod is 0.
                        var pensionReference = garradexCompanyPension != null ? ((PensionSchemeIdentifier)garradexCompanyPension.TypedUID).PensionReference : 0;
                        var employeePension = garradexCompanyPension != null ? employee.Navigation.EmployeePension(pensionReference) : null;
                        // Initialise the employee with the calculated values
                        employee.InitialiseForProcessDate(company.CurrentProcessDate, employeePension);

                        var employeeGARRADEXData = scope.Service.GetEmployeeGARRADEXData(employee);
                        // Company-level legislation values are put onto the data before it is
                        // mapped to the DTO.
                        scope.Service.InitialiseCompanyData(employeeGARRADEXData, legislation);

                        var employeeDTO = GARRADEXDataMapper.Map(employee);
                        employeeDTO.GARRADEXData = GARRADEXDataMapper.Map(employeeGARRADEXData, tiers);
                        employeeDTO.AdjustThisPeriod = employeePension != null ? employeePension.EmployeeOverrideAmount.GetValueOrDefault() : 0;
                        // GetEmployeeGARRADEXData stores the override amount already folded into
                        // EmployeeContribution, so it is taken out here and shown apart as
                        // AdjustThisPeriod. For example, a stored contribution of 120 with an
                        // override of 20 shows as 100 with an adjustment of 20.
                        // ManuallyAdjustContribution later applies AdjustThisPeriod again, so a
                        // round trip through GetEmployees and UpdateEmployees does not count it
                        // twice.
                        employeeDTO.EmployeeContribution -= employeeDTO.AdjustThisPeriod; // Remove the adjustment that's already in the calculated result from the database
                        // The validators depend on the employee's own pension, or on null when no
                        // scheme exists.
                        employeeDTO.Validators = this.EmployeePensionValidatorFactory.Create(employeePension);

                        employeeDTOs.Add(employeeDTO);
                    }
                }

                result.Data = employeeDTOs;
            });

            return result;
        }

        public IResult<ICollection<GARRADEXEmployeeDTO>> GetEmployeeGARRADEXData(params int[] employeeReferences)
        {
            var result = new Result<ICollection<GARRADEXEmployeeDTO>> { Data = new Collection<GARRADEXEmployeeDTO>() };

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();
                var legislation = company.Navigation.LegislationForTaxYear(company.CurrentProcessDate);
                var tiers = company.Navigation.Settings().Navigation.PensionTiersForProcessDate(company.CurrentProcessDate);

                // Unlike GetEmployees, these references are not filtered by GARRADEX scheme
                // membership.
                var employeeData = company.Navigation.EmployeeGARRADEXData(employeeReferences);

                foreach (var data in employeeData)
                {
                    scope.Service.InitialiseCompanyData(data, legislation);
                    result.Data.Add(GARRADEXDataMapper.Map(data, tiers));
                }
            });

            return result;
        }

        public IResult UpdateEmployees(ICollection<EmployeeDTO> employeeDTOs)
        {
            var result = new Result();

            // Always runs as an Update command, whatever the caller wants, and all employees are
            // written in this one command.
            Transaction.Command<IEmployeeService>(CommandOperation.Update, result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();
                var garradexCompanyPension = company.Navigation.GARRADEXCompanyPension();
                var settings = company.Navigation.Settings();

                // This assumes an GARRADEX scheme exists. Without one, the cast reads a null TypedUID.
                var garradexCompanyPensionReference = ((PensionSchemeIdentifier)garradexCompanyPension.TypedUID).PensionReference;

                foreach (var employeeDTO in employeeDTOs)
                {
                    var employeeGARRADEXData = GARRADEXDataMapper.Map(employeeDTO.GARRADEXData);
                    // ManuallyAdjustContribution maps the same DTO again into its own Employee
                    // instance.
                    var employee = GARRADEXDataMapper.Map(employeeDTO, AbstractContext);
                    var employeePension = employee.Navigation.EmployeePension(garradexCompanyPensionReference);

                    // The order is GARRADEX data first, then tier, then adjustment, then reset of the
                    // calculation date. All of these are queued in one command, so they commit
                    // together.
                    AddOrUpdateGARRADEXEmployeeData(employeeDTO.Reference, employeeGARRADEXData);
                    // Uses the employer type to choose which tier rate applies to the employer
                    // side.
                    ApplyTierChanges(employeeDTO, employeePension, settings.EmployerType, result);
                    ManuallyAdjustContribution(scope.Service, employeeDTO);
                    ResetLastCalulatedDate(employee);
                }

                scope.Completed();
            });

            return result;
        }

        public IResult<ICollection<Interfaces.FieldParameters>> RecalculateGARRADEXData(EmployeeDTO employeeDTO)
        {
            var result = new Result<ICollection<Interfaces.FieldParameters>>();

            // Runs as a query and saves nothing. It changes the caller's employeeDTO in place,
            // setting GARRADEXData and the three alerts, and returns only the field parameters.
            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                var company = GARRADEXServicesDataProxy.GetCompany();
                var legislation = company.Navigation.LegislationForTaxYear(company.CurrentProcessDate);
                // Tiers are picked for the process date and for the DTO's contribution basis,
                // after mapping that value from the API enum to the domain enum.
                var tiers = company.Navigation.Settings().Navigation.PensionTiersForProcessDateWithContributionBasis(company.CurrentProcessDate, EnumMapper.Map<SDK.API.Interfaces.Enumerations.ContributionBasedOn, SDK.DomainServices.Interfaces.ContributionBasedOn>(employeeDTO.ContributionBasedOn));

                // Mapped without AbstractContext, unlike in UpdateEmployees, because nothing here
                // is saved.
                var employee = GARRADEXDataMapper.Map(employeeDTO);
                var employeeGARRADEXData = GARRADEXDataMapper.Map(employeeDTO.GARRADEXData);

                scope.Service.InitialiseCompanyData(employeeGARRADEXData, legislation);

                // Recalculation runs before the tier calculation, because tiers depend on the
                // recalculated GARRADEX figures.
                var fieldMetaData = scope.Service.RecalculateGARRADEXData(employeeGARRADEXData, company.CurrentProcessDate);
                scope.Service.CalculateTiers(employee, employeeGARRADEXData, tiers);

                employeeDTO.GARRADEXData = GARRADEXDataMapper.Map(employeeGARRADEXData, tiers);

                // Generate the stand out alerts
                EmployeeAlertGenerator.Initialise(employee, employeeGARRADEXData);
                // Each alert is read from the generator after the Initialise call above, using the
                // recalculated data.
                employeeDTO.AlertTierChangeRecommended = EmployeeAlertGenerator.TierChangeRecommended();
                employeeDTO.AlertSxPInCurrentPeriod = EmployeeAlertGenerator.SxPInCurrentPeriod();
                employeeDTO.AlertMaxPeriodPensionableHours = EmployeeAlertGenerator.AtMaxPeriodPensionableHours();

                result.Data = FieldParameterMapper.Map(fieldMetaData);
            });

            return result;
        }

        /// <summary>
        /// GetEmployees returns employees that have the GARRADEX scheme. An unknown reference leaves the
        /// list empty, and nothing is saved.
        /// </summary>
        public IResult RecalculateGARRADEXDataAndSave(int empRef)
        {
            // Loads one employee through a query transaction. Up to three transactions follow, one
            // after another.
            var result = GetEmployees(empRef);

            if ((result.Data != null) && (result.Data.Count > 0))
            {
                var employee = result.Data.First();
                // Changes the employee DTO in place, so the recalculated GARRADEXData reaches
                // UpdateEmployees without being copied.
                var recalcResult = RecalculateGARRADEXData(employee);
                if (!recalcResult.Validation.Succeeded)
                {
                    // A failed recalculation is returned as it is, and nothing is saved.
                    return recalcResult;
                }
                // The save runs in its own command, separate from the earlier recalculation query.
                return UpdateEmployees(new[] { employee });
            }

            // When no employee is found, callers get a new empty Result.
            return new Result();
        }

        #region Helper methods

        private void AddOrUpdateGARRADEXEmployeeData(int employeeReference, EmployeeGARRADEXData garradexEmployeeData)
        {
            // Update the employee reference DTO if a new instance has been created
            if (garradexEmployeeData.TypedUID.Reference < 1)
            {
                garradexEmployeeData.TypedUID.Reference = employeeReference;
                garradexEmployeeData.Parent = new EmployeeIdentifier { Reference = employeeReference };

                State.UnitOfWork.Add(garradexEmployeeData);
            }
            else
            {
                State.UnitOfWork.Update(garradexEmployeeData);
            }
        }

        private void ApplyTierChanges(EmployeeDTO employeeDTO, EmployeePension employeePension, GARRADEXEmployerType employerType, IResult result)
        {
            // Get the new selected tier
            var selectedTier = employeeDTO.GARRADEXData.CurrentTier;

            // With no tier selected, the pension is left as it is.
            if (selectedTier == null)
            {
                return;
            }

            var newEmployerContribution = employerType == GARRADEXEmployerType.MedicalSchool ? selectedTier.MedicalSchoolContributionRate : selectedTier.EmployerContributionRate;

            // Only apply the new tier if it doesn't match the current tier values PR28579
            if ((employeeDTO.CurrentTier == employeeDTO.CurrentTierOriginalValue) &&
                (employeePension.LocalEmployeePercentageFixAmount == employeeDTO.CurrentTierContribution) &&
                (employeePension.LocalEmployerPercentageFixAmount == newEmployerContribution))
            {
                return;
            }

            // Both sides become flat-rate amounts that override the company scheme, and the
            // employee is marked as contractually enrolled.
            employeePension.LocalEmployeePercentageFixAmount = selectedTier.EmployeeContributionRate;
            employeePension.LocalEmployeePercentageFixFlag = PensionContributionType.FlatRate;
            employeePension.LocalEmployerPercentageFixAmount = newEmployerContribution;
            employeePension.LocalEmployerPercentageFixFlag = PensionContributionType.FlatRate;
            employeePension.OverrideCompanyScheme = true;
            employeePension.ContractuallyEnrolled = true;

            State.UnitOfWork.Update(employeePension);
        }

        private void ManuallyAdjustContribution(IEmployeeService service, EmployeeDTO employeeDTO)
        {
            var employee = GARRADEXDataMapper.Map(employeeDTO, AbstractContext);

            // The service returns null when no tiered pension needs adjusting, and then nothing is
            // queued.
            var tieredEmployeePension = service.ManuallyAdjustTieredPensionContribution(employee, employeeDTO.AdjustThisPeriod);

            if (tieredEmployeePension != null)
            {
                State.UnitOfWork.Update(tieredEmployeePension);
            }
        }

        private void ResetLastCalulatedDate(Employee employee)
        {
            // Clearing the date makes the next calculation start over for this employee.
            employee.LastCalculatedDate = null;
            State.UnitOfWork.Update(employee);
        }
        #endregion

        #endregion
    }
}
