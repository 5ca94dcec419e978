/*
 * Manages online timesheets for a payroll company. It lists payroll employees and marks which are
 * enrolled in the remote timesheet service, enrols or removes employees and records that in their
 * online access settings, and pulls approved timesheets from the Timesheets API to map them onto
 * employees. It also writes imported hours back onto employee payments. Remote work goes through
 * the injected export-documents service and a TimesheetsApi client, while local reads use the
 * company navigation and local writes run inside Transaction.Command scopes. Each step writes into
 * the result's validation collection, and later steps check TypeHelpers.Success or Fail on it
 * before going on.
 */
namespace ImportTimesheets.AppServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Net;
    using System.Text.RegularExpressions;
    using ImportTimesheets.AppServices.Helpers;
    using ImportTimesheets.AppServices.Interfaces.DTOs;
    using ImportTimesheets.AppServices.Interfaces.Enums;
    using ImportTimesheets.AppServices.Validation;
    using ImportTimesheets.DomainServices.Interfaces.DataProxies;
    using ImportTimesheets.DomainServices.Projections;
    using ImportTimesheets.DomainServices.Services;
    using ImportTimesheets.AppServices.Interfaces;
    using ImportTimesheets.Service;
    using ImportTimesheets.AppServices.RequestCommands;
    using ImportTimesheets.AppServices.URIs;
    using SDK.API.Interfaces;
    using SDK.AppServices;
    using SDK.CrossCutting;
    using SDK.DomainServices.Interfaces;
    using SDK.DomainServices.Projections;
    using ValidationResultType = SDK.API.Interfaces.ValidationResultType;
    using SDK.ExternalServices.Interfaces;
    using ESSClient.Api;
    using ESSClient.Client;
    using ESSClient.Helpers;
    using ESSClient.Model;
    using ExportDocuments.AppServices.Operations.Utilities;
    using ExportDocuments.AppServices.Interfaces;
    using ExportDocuments.AppServices.Service.ESS.Utilities;
    using Common.Services.Extensions;

    /// <summary>
    /// A single instance serves all four operation interfaces; the accessor properties below hand
    /// back this same object rather than separate implementations.
    /// </summary>
    public class ImportTimesheetsAppService : BaseAppServices, Interfaces.IEmployeeOperations, Interfaces.ISetupOperations, Interfaces.IImportTimesheetOperations, Interfaces.IImportTimesheetsAppService
    {
        #region Fields, Properties, Constructors

        /// <summary>
        /// Built in the constructor from the repository manager's context; every GetCompany call in
        /// this class goes through it, and company.Navigation then supplies the employee, payment
        /// and lookup collections.
        /// </summary>
        protected IImportTimesheetsServicesDataProxy ImportTimesheetsDataProxy { get; set; }
        protected IMappingContainerAssembly MapperAssembly { get; set; }
        protected IPessimisticLockInternal LockProvider { get; }
        /// <summary>
        /// Carries the remote ESS work (employee enrolment, company registration and company
        /// update); StatusOperations copies AccountNumber and SerialNumber onto it each time it is
        /// read.
        /// </summary>
        protected IExportDocumentsAppService _exportDocumentsService;
        protected IAppServiceProxy AppServiceProxy { get; }
        /// <summary>
        /// The only types Template can create, matched by their simple type name.
        /// </summary>
        private readonly Type[] _defaultDtos = new[] { typeof(Interfaces.RegisterCompanyDto) };

        /// <summary>
        /// Constructor invoked by the IoC container at runtime.
        /// </summary>
        /// <param name="mapperAssembly">Container for mapping instances.</param>
        /// <param name="token">The application context.</param>
        public ImportTimesheetsAppService(IMappingContainerAssembly mapperAssembly, IToken token, IRepositoryManager manager, IExternalServiceProvider serviceProvider, IAuthorisation authorisationProvider, IPessimisticLockInternal lockProvider, IProfiler profiler, IAppServiceProxy proxy, IExportDocumentsAppService exportDocumentsService)
            : base(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
            // The same common context backs both the data proxy and the navigation factory, so
            // proxy lookups and company.Navigation queries read from one context.
            var commonContext = manager.Context as SDK.DomainServices.ICommonContext;
            ImportTimesheetsDataProxy = new DataProxies.ImportTimesheetsDataProxy(commonContext);
            MapperAssembly = mapperAssembly;
            LockProvider = lockProvider;
            AppServiceProxy = proxy;

            //assign navigation
            manager.NavigationFactory = new TimesheetsNavigationFactory(commonContext);

            RegisterDomainService(new TimesheetsDomainService());

            _exportDocumentsService = exportDocumentsService;
        }

        /// <summary>
        /// Returns this instance, so callers reach the same object state (for example AccountNumber
        /// and SerialNumber) through any of the three accessors.
        /// </summary>
        public Interfaces.IEmployeeOperations EmployeeOperations
        {
            get { return this; }
        }

        public Interfaces.ISetupOperations SetupOperations
        {
            get { return this; }
        }

        public Interfaces.IImportTimesheetOperations ImportTimesheetOperations
        {
            get { return this; }
        }
#endregion

        #region Preview Update Accessor for Company record details (TFS #25435)

        /// <summary>
        /// Plain values held here; they reach the export documents service only when
        /// StatusOperations is read, so a change made after that read is not copied until the next
        /// read.
        /// </summary>
        public string AccountNumber { get; set; }
        public string SerialNumber { get; set; }

        public IStatusOperations StatusOperations
        {
            get
            {
                // With no export documents service the copy is skipped and the property returns
                // null.
                if (_exportDocumentsService != null)
                {
                    _exportDocumentsService.SerialNumber = SerialNumber;
                    _exportDocumentsService.AccountNumber = AccountNumber;
                }
                // The `as` cast yields null if the service does not implement IStatusOperations,
                // so callers must check for null.
                return _exportDocumentsService as IStatusOperations;
            }
        }

        #endregion

        /// <summary>
        /// Connects first, then refuses with an error if the company has not registered for Online
        /// Timesheets. It reads the enrolled employees from the service, queries the local
        /// employees with the query's filters, sets IsInService on those found remotely, and maps
        /// each one with its cost centre, department and access settings.
        /// </summary>
        public IResult<TimesheetsEmployeeCollections> GetTimesheetEmployees(TimesheetsEmployeeQuery query, Interfaces.RegisterCompanyDto registerCompanyDto = null)
        {
            var result = new Result<TimesheetsEmployeeCollections>
            {
                Data = new TimesheetsEmployeeCollections()
            };

            // GetAccessToken runs the connect command; on failure its messages are already in
            // result.Validation and the empty collection is returned.
            string accessToken = string.Empty;
            bool success = GetAccessToken(result, ref accessToken);

            if (success == false)
                return result;

            var company = ImportTimesheetsDataProxy.GetCompany();

            //if we are connecting without registering, then don't proceed any further now
            if (company.OnlineTimesheetsSetup == false)
            {
                // Reported as a validation error rather than an exception; the result comes back
                // with its empty collection and no employee list filled.
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Before adding employees, you must first register for Online Timesheets.  To do this click Do it Now on step 1 of the Online Timesheets settings menu."
                });
                return result;
            }


            // One remote call returns every employee enrolled in the Timesheets service.
            IResult<IList<ServiceEmployeesDto>> timesheetsEmployees = _exportDocumentsService.EmployeeOperations.GetServiceEmployees(ExportDocuments.AppServices.Interfaces.EssServices.Timesheets);

            // On a failed or missing service result, this returns with empty data; the service
            // result's own messages are not copied into result.
            if (timesheetsEmployees == null || !TypeHelpers.Success(timesheetsEmployees))
            {
                return result;
            }

            IList<ServiceEmployeesDto> serviceEmployees = timesheetsEmployees.Data;
            // Only email, name and Uuid are kept from each service employee, which is all the
            // matching loop below needs.
            List<UploadedTimesheetsEmployeeDto> employeesFromService = new List<UploadedTimesheetsEmployeeDto>();

            //Convert the service employee into the uploaded timesheetems employee structure
            foreach (ServiceEmployeesDto employee in serviceEmployees)
            {
                employeesFromService.Add(new UploadedTimesheetsEmployeeDto
                {
                    EmailAddress = employee.EmailAddress,
                    Name = employee.Name,
                    Uuid = employee.Uuid
                });
            }

            //fetch timesheets employees from SQL
            if (query == null)
                query = new TimesheetsEmployeeQuery();

            // When IncludeServiceDetails is false the list is empty and the matching loop below is
            // skipped, so IsInService keeps the value the navigation query gave it.
            var uploadedEmployees = query.IncludeServiceDetails ? employeesFromService : new List<UploadedTimesheetsEmployeeDto>();

            // A read-only scope; any error raised inside is collected in result.Validation instead
            // of being thrown.
            Transaction.Query(result.Validation, scope =>
            {
                var costCentres = ImportTimesheetsDataProxy.GetCostCentres();
                var departments = ImportTimesheetsDataProxy.GetDepartments();

                var employeeCollection = company.Navigation.TimesheetsEmployees(query.IncludeHistoricalLeavers, query.IncludeCurrentYearLeavers, query.IncludeOnHold, query.IncludeOnHoliday, query.EmployeeReferences);

                // Access settings for all listed employees are loaded in one query and matched in
                // memory by reference for each employee.
                var refs = employeeCollection.Select(e => e.TypedUID.Reference).ToArray();
                var accessDetails = company.Navigation.EmployeeOnlineAccessSettings(refs);

                result.Data.Employees = new List<TimesheetsEmployeeDTO>();

                foreach (var employee in employeeCollection)
                {
                    // An employee with no access settings row gets null here, and null is passed
                    // to the mapper as is.
                    var access = accessDetails.Where(d => d.TypedUID.Reference == employee.TypedUID.Reference).FirstOrDefault();

                    //find cost centre
                    CostCentre costCentre = null;
                    if (costCentres != null)
                    {
                        // The employee's cost centre identifier is cast to read its reference;
                        // with no matching cost centre the mapper receives null.
                        costCentre = costCentres.Where(c => c.TypedUID.Reference == ((SDK.DomainServices.CostCentreIdentifier)employee.CostCentre).Reference).FirstOrDefault();
                    }

                    //find department
                    Department department = null;
                    if (departments != null)
                    {
                        department = departments.Where(d => d.TypedUID.Reference == ((SDK.DomainServices.DepartmentIdentifier)employee.Department).Reference).FirstOrDefault();
                    }

                    if (query.IncludeServiceDetails)
                    {
                        //find if employee exists in service
                        foreach (var up in uploadedEmployees)
                        {
                            // The local UUID carries braces and the service Uuid does not, so the
                            // service value is wrapped in braces and both sides are upper-cased;
                            // for example local "{ab12}" and service "AB12" both become "{AB12}"
                            // and match.
                            if (employee.EmployeeUUID.ToUpper() == ("{" + up.Uuid.ToUpper() + "}"))
                            {
                                employee.IsInService = true;
                                break;
                            }
                        }
                    }

                    result.Data.Employees.Add(ProjectionMapper.Map(employee, costCentre, department, access));
                }
            });

            return result;
        }

        /// <summary>
        /// Splits the submitted employees into those to enrol and those to remove, registers the
        /// company first if needed, then calls the service once per group. After each remote
        /// success it updates the matching access settings rows locally. A failed remote call
        /// returns that service result at once, so if enrolment fails no removal is attempted.
        /// </summary>
        public IResult SetTimesheetEmployees(CommandOperation operation, ICollection<TimesheetsEmployeeDTO> employees, Interfaces.RegisterCompanyDto registerCompanyDto)
        {
            var result = new Result();
            var company = ImportTimesheetsDataProxy.GetCompany();

            RemoveServiceEmployeesDto removeEmployeesDto = new RemoveServiceEmployeesDto
            {
                EssService = ExportDocuments.AppServices.Interfaces.EssServices.Timesheets
            };

            InsertOrUpdateEmployeesDto insertEmployeeDto = new InsertOrUpdateEmployeesDto
            {
                EssService = ExportDocuments.AppServices.Interfaces.EssServices.Timesheets,
                EmployeesToInsertOrUpdate = new List<EmployeesToInsertOrUpdateDto>()
            };

            // The references are gathered so that the access settings rows can be loaded in one
            // query and edited inside the command scopes below.
            IEnumerable<int> refs = employees.Select(emp => emp.Reference);
            var documentHosting = company.Navigation.EmployeeOnlineAccessSettings(refs.ToArray());

            List<int> employeesToAdd = new List<int>();
            List<int> employeesToRemove = new List<int>();

            // Four cases: wanting timesheets and already in service means no change; wanting them
            // and not in service means add; not wanting them and in service means remove; any
            // other combination is ignored.
            foreach (TimesheetsEmployeeDTO employee in employees)
            {
                if (employee.UseOnlineTimesheets == true && employee.IsInService)
                    continue;

                if (employee.UseOnlineTimesheets == true && employee.IsInService == false)
                {
                    employeesToAdd.Add(employee.Reference);
                    continue;
                }

                if (employee.UseOnlineTimesheets == false && employee.IsInService == true)
                {
                    employeesToRemove.Add(employee.Reference);
                    continue;
                }
            }

            //If we are adding or removing employees ensure that company is registered
            if (employeesToAdd.Count > 0 || employeesToRemove.Count > 0)
            {
                if (!company.OnlineTimesheetsSetup)
                {
                    RegisterCompany(operation, registerCompanyDto, result.Validation);
                }
            }

            //adding employees
            if (TypeHelpers.Success(result) && employeesToAdd.Count > 0)
            {
                // The email comes from the submitted collection; if a reference appears twice, the
                // first entry's email is used.
                foreach (int employee in employeesToAdd)
                {
                    insertEmployeeDto.EmployeesToInsertOrUpdate.Add(new EmployeesToInsertOrUpdateDto()
                    {
                        EmployeeReference = employee,
                        EmailAddress = (employees.FirstOrDefault(e => e.Reference == employee))?.EmailAddress
                    });
                }

                // All new employees are sent in one batched insert-or-update call.
                var serviceResult = _exportDocumentsService.EmployeeOperations.InsertOrUpdateEmployees(insertEmployeeDto);

                if (TypeHelpers.Success(serviceResult))
                {

                    // Local rows change only after the service accepted the enrolment. The loop
                    // reselects employees by the same condition that built employeesToAdd rather
                    // than reading that list.
                    Transaction.Command(operation, result.Validation, scope =>
                    {
                        foreach (var emp in employees.Where(e => e.UseOnlineTimesheets == true && e.IsInService == false))
                        {
                            //attempt to update document hosting sql table
                            var doc = documentHosting.FirstOrDefault(pTemp => pTemp.TypedUID.Reference == emp.Reference);

                            // A row is queued for update only when the enabled flag or the email
                            // actually differs, so unchanged rows are not rewritten.
                            if (doc.EnableTimesheets != emp.UseOnlineTimesheets || doc.EmailAddress != emp.EmailAddress)
                            {
                                doc.EnableTimesheets = emp.UseOnlineTimesheets;
                                doc.EmailAddress = emp.EmailAddress;
                                scope.State.UnitOfWork.Update(doc);
                            }
                        }
                        // Marks the command scope complete once all changes are queued; every
                        // command scope in this class ends this way.
                        scope.Completed();
                    });
                }
                else
                {
                    // The service's failure result is returned in place of result, skipping the
                    // local update and the removal block.
                    return serviceResult;
                }
            }

            //removing employees
            if (TypeHelpers.Success(result) && employeesToRemove.Count > 0)
            {
                // Removal is sent as one call carrying only the employee references.
                removeEmployeesDto.EmployeeReferences = employeesToRemove.ToArray();

                var serviceResult = _exportDocumentsService.EmployeeOperations.RemoveServiceEmployees(removeEmployeesDto);

                if (TypeHelpers.Success(serviceResult))
                {
                    Transaction.Command(operation, result.Validation, scope =>
                    {
                        // The same local update as for additions, applied to employees that were
                        // in service but no longer want timesheets.
                        foreach (var emp in employees.Where(e => e.UseOnlineTimesheets == false && e.IsInService == true))
                        {
                            //attempt to update document hosting sql table
                            var doc = documentHosting.FirstOrDefault(pTemp => pTemp.TypedUID.Reference == emp.Reference);

                            if (doc.EnableTimesheets != emp.UseOnlineTimesheets || doc.EmailAddress != emp.EmailAddress)
                            {
                                doc.EnableTimesheets = emp.UseOnlineTimesheets;
                                doc.EmailAddress = emp.EmailAddress;
                                scope.State.UnitOfWork.Update(doc);
                            }
                        }
                        scope.Completed();
                    });
                }
                else
                {
                    // The service's failure result is returned as is; the local rows keep their
                    // previous values.
                    return serviceResult;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs ConnectCommand for the company, which writes any problem into result.Validation.
        /// Failure is judged on the whole result, so errors already present in it also make this
        /// return false; on success the token is handed back through the ref parameter.
        /// </summary>
        private bool GetAccessToken(IResult result, ref string accessToken)
        {
            var company = ImportTimesheetsDataProxy.GetCompany();

            var command = new ConnectCommand(result.Validation, Token, Profiler, company.CompanyUid);
            command.Execute();

            if (TypeHelpers.Fail(result))
                return false;

            accessToken = command.AccessToken;
            return true;
        }

        /// <summary>
        /// Maps the payroll registration details onto the export-documents DTO, adding a
        /// query-string flag that marks this as a timesheets registration. A failed registration
        /// copies the service's messages into the caller's log; a successful one adds nothing.
        /// </summary>
        private void RegisterCompany(CommandOperation operation, Interfaces.RegisterCompanyDto registerCompanyDto, IValidationCollection log)
        {
            var serviceRegisterCompanyDto = new ExportDocuments.AppServices.Interfaces.RegisterCompanyDto
            {
                accountNumber = registerCompanyDto.accountNumber,
                payrollSerialNumber = registerCompanyDto.payrollSerialNumber,
                additionalParameters = "?timesheetsRegistration=true"
            };

            IResult serviceStatus = _exportDocumentsService.ServiceStatus.RegisterCompany(serviceRegisterCompanyDto);
            if (TypeHelpers.Success(serviceStatus) == false)
            {
                log.AddRange(serviceStatus.Validation);
            }
        }

        /// <summary>
        /// An explicit interface implementation, reachable only through ISetupOperations (for
        /// example via the SetupOperations accessor). BrowseTo adds either an information message
        /// or an error carrying BrowserLaunchFailed.
        /// </summary>
        IResult Interfaces.ISetupOperations.LaunchEmployerPortal()
        {
            var result = new Result();
            BrowseTo(new ManagementConsoleUri() { url = ExportDocuments.AppServices.Settings.RuntimeSettings.Instance.EmployerPortalUrl }, result.Validation, ValidationError.BrowserLaunchFailed);

            return result;
        }

        /// <summary>
        /// Map the list of Employees, Employee Payments and related Timesheet line descriptions.
        /// </summary>
        public IResult ImportTimesheetsForEmployees(CommandOperation operation, ImportTimesheetsDTO dataToImport)
        {
            // Each employee's import date is stamped with the process period. Its payroll payments
            // get the summed hours of the imported lines mapped to them, and each service pay type
            // to payroll pay type pairing is recorded in the lookup table. A null DTO is an error;
            // a null Employees list returns success with nothing written.
            IResult result = new Result();

            if (dataToImport == null)
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Error,
                    Description = "Data is null"
                });
                return result;
            }

            // import the data and save it to the sql
            if (dataToImport.Employees != null)
            {
                // Payments, access settings and lookups for all imported employees are each loaded
                // once before the scope opens and filtered in memory per employee.
                int[] references = (from emp in dataToImport.Employees
                                    select emp.EmployeeReference).ToArray();

                var company = ImportTimesheetsDataProxy.GetCompany();

                ICollection<EmployeePayment> employeePayments = company.Navigation.EmployeePayments(references);
                ICollection<EmployeeOnlineAccessSettings> accessDetails = company.Navigation.EmployeeOnlineAccessSettings(references);
                ICollection<EmployeeTimesheetLookup> employeeTimesheetLooup = company.Navigation.EmployeeTimesheetLookups(references);

                Transaction.Command(operation, result.Validation, scope =>
                {
                    foreach (var employee in dataToImport.Employees)
                    {
                        // Employees without an access settings row are skipped entirely, so none
                        // of their hours or lookups are written.
                        var access = accessDetails.Where(a => a.TypedUID.Reference == employee.EmployeeReference).FirstOrDefault();
                        if (access != null)
                        {
                            // The process period is written only when it differs, so rerunning the
                            // same import does not queue an update for this row.
                            if (access.TimesheetsImportDate != dataToImport.ProcessPeriod)
                            {
                                access.TimesheetsImportDate = dataToImport.ProcessPeriod;
                                scope.State.UnitOfWork.Update(access);
                            }

                            // For each of the employee's payroll payments, the imported lines
                            // whose PayrollPaymentReference equals that payment's type are summed;
                            // for example lines of 3.5 and 4 hours on one type set
                            // CurrentHoursOrNumber to 7.5. Payments with no matching line keep
                            // their current value.
                            foreach (var payment in employeePayments.Where(fn => fn.Reference == employee.EmployeeReference))
                            {
                                //sum timesheet hours by employee and description
                                var doesExistInService = employee.Payments.Where(x => x.PayrollPaymentReference == payment.TypedUID.PaymentType);
                                if (doesExistInService != null && doesExistInService.Any())
                                {
                                    var hours = doesExistInService.Sum(x => x.Hours);

                                    if (payment.CurrentHoursOrNumber != hours)
                                    {
                                        payment.CurrentHoursOrNumber = hours;
                                        scope.State.UnitOfWork.Update(payment);
                                    }

                                    foreach (var importPayment in doesExistInService)
                                    {
                                        // Finds this employee's existing lookup row for the line's
                                        // service pay type; rows with a null service pay type are
                                        // never matched.
                                        var lookup = employeeTimesheetLooup.Where(e => e.EmployeeReference == employee.EmployeeReference && e.TimesheetPayTypeUID != null && e.TimesheetPayTypeUID == importPayment.ServicePaymentReference).FirstOrDefault();
                                        if (lookup != null)
                                        {
                                            if (lookup.PayrollPayTypeReference != importPayment.PayrollPaymentReference)
                                            {
                                                lookup.PayrollPayTypeReference = importPayment.PayrollPaymentReference;
                                                scope.State.UnitOfWork.Update(lookup);
                                            }
                                        }
                                        else
                                        {
                                            //add new reference lookup in database
                                            lookup = new EmployeeTimesheetLookup(scope.State)
                                            {
                                                EmployeeReference = employee.EmployeeReference,
                                                PayrollPayTypeReference = importPayment.PayrollPaymentReference,
                                                TimesheetPayTypeUID = importPayment.ServicePaymentReference
                                            };
                                            // A missing mapping is added as a new lookup row; an
                                            // existing one is retargeted only when its payroll pay
                                            // type differs.
                                            scope.State.UnitOfWork.Add(lookup);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Every update and addition made in the employee loop above is queued before
                    // this point.
                    scope.Completed();
                });
            }

            return result;
        }

        /// <summary>
        /// Asks the service to update the company first; a failure there never stops the call and
        /// is turned into a warning at the end. It then returns the company's current process date
        /// and tax month and week, plus one DTO per employee with approved timesheets in the
        /// query's date range who has an access settings row.
        /// </summary>
        IResult<EmployeeTimesheetsResults> Interfaces.IImportTimesheetOperations.GetTimesheetsForEmployees(EmployeeTimesheetQuery query)
        {
            //update company before getting timesheets
            var updateCompanyResult = _exportDocumentsService.ServiceStatus.UpdateCompany();

            // The employee list starts empty, so a failed or empty fetch still returns a usable
            // collection.
            var result = new Result<EmployeeTimesheetsResults>
            {
                Data = new EmployeeTimesheetsResults
                {
                    Employees = new List<EmployeeTimesheetDTO>()
                }
            };

            var company = ImportTimesheetsDataProxy.GetCompany();
            // Missing company period values become DateTime.MinValue and zero rather than nulls.
            result.Data.CurrentProcessDate = company.CurrentProcessDate.HasValue ? company.CurrentProcessDate.Value : DateTime.MinValue;
            result.Data.CurrentTaxMonth = company.CurrentTaxMonth.HasValue ? company.CurrentTaxMonth.Value : 0;
            result.Data.CurrentTaxWeek = company.CurrentTaxWeek.HasValue ? company.CurrentTaxWeek.Value : (short)0;

            if (query == null)
                query = new EmployeeTimesheetQuery();

            // Waits synchronously for the paged fetch; on error the messages are in
            // result.Validation and the list is empty, so the mapping block below is skipped.
            List<Timesheet> approvedTimesheetsFromService = GetTimesheetsAsync(query, company, result).Result;

            if (approvedTimesheetsFromService != null && approvedTimesheetsFromService.Count > 0)
            {
                // Each timesheet becomes a summary of its records, note and date; the summaries
                // are grouped by EmploymentId string into one ApprovedTimesheetSummary per
                // employee.
                Transaction.Query(result.Validation, scope =>
                {
                    // Group the timesheets by EmployeeId, add each timesheet as a record to the list.
                    var approvedTimesheets = approvedTimesheetsFromService
                          .GroupBy(p => p.EmploymentId.ToString(), 
                                   p => new ApprovedTimesheetSummary.ApprovedTimesheetSummaryData 
                                   { 
                                       Records = GetTimesheetRecord(p.Records), 
                                       Note = p.Note, 
                                       SummaryDate = p.TimesheetDate
                                   },
                                   (g, summary) => new ApprovedTimesheetSummary 
                                   { 
                                       EmployeeId = g.ToString(), 
                                       Data = summary.ToList() 
                                   })
                          .Select(g => g);

                    // These EmploymentId strings select which local employees to load; nothing is
                    // loaded when there are none.
                    var uuids = approvedTimesheets.Select(p => p.EmployeeId);

                    if (uuids.Any())
                    {
                        //only load the employees from the timesheets collection
                        TaxPeriodCalculator tx = new TaxPeriodCalculator(company.Navigation.GetStartOfTaxYear());

                        // Only employees named in the timesheets are loaded; timesheets are
                        // matched to them below by a case-insensitive UUID comparison.
                        ICollection<TimesheetsEmployee> employees = company.Navigation.TimesheetsEmployees(uuids.ToArray());
                        int[] refs = employees.Select(e => e.TypedUID.Reference).ToArray();
                        ICollection<EmployeeOnlineAccessSettings> accessDetails = company.Navigation.EmployeeOnlineAccessSettings(refs);
                        ICollection<EmployeePayment> employeePayments = company.Navigation.EmployeePayments(refs);
                        // Called with null, unlike the next call which passes refs; this wider set
                        // feeds the bucket table, while the matching set goes to the mapper.
                        ICollection<EmployeeTimesheetLookup> allEmployeeTimesheetLookups = company.Navigation.EmployeeTimesheetLookups(null);
                        ICollection<EmployeeTimesheetLookup> matchingEmployeeTimesheetLookups = company.Navigation.EmployeeTimesheetLookups(refs);

                        foreach (var timesheet in approvedTimesheets)
                        {
                            TimesheetsEmployee employee = employees.Where(e => String.Compare(e.EmployeeUUID, timesheet.EmployeeId, true) == 0).FirstOrDefault();
                            if (employee != null)
                            {
                                var access = accessDetails.Where(a => a.TypedUID.Reference == employee.TypedUID.Reference).FirstOrDefault();
                                // An employee without access settings gets no output row even if
                                // approved timesheets exist.
                                if (access != null)
                                {
                                    //create the bucket list
                                    Dictionary<string, int[]> linesBuckets = new Dictionary<string, int[]>();

                                    if (allEmployeeTimesheetLookups != null)
                                    {
                                        foreach (var line in allEmployeeTimesheetLookups.GroupBy(m => m.TimesheetPayTypeUID).Select(g => new { ID = g.Key, Matches = g.ToList() }).ToList())
                                        {
                                            var buckets = line.Matches.GroupBy(x => x.PayrollPayTypeReference)
                                                    .Select(group => new { PayRef = group.Key, Count = group.Count() })
                                                    .OrderByDescending(y => y.Count);

                                            if (buckets != null && buckets.Any())
                                            {
                                                var bucketRefs = buckets.Select(g => g.PayRef.Value).ToArray();
                                                if (bucketRefs != null)
                                                {
                                                    linesBuckets[line.ID] = bucketRefs;
                                                }
                                            }
                                        }
                                    }

                                    //Find payment lookup line
                                    var payments = employeePayments.Where(p => p.Reference == employee.TypedUID.Reference);
                                    // An employee with no payroll payments still gets a DTO,
                                    // mapped with an empty payment list; the else branch passes
                                    // the actual payments and applies the same period check.
                                    if (payments == null || !payments.Any())
                                    {
                                        //create employee DTO for output
                                        var employeeDTO = ProjectionMapper.Map(timesheet, employee, access, new List<EmployeePayment>(), matchingEmployeeTimesheetLookups, linesBuckets);

                                        // UpdatedInCurrentPayPeriod is set when the last import
                                        // falls on or after the start of the tax period that
                                        // contains the current process date for the employee's
                                        // payment period. For example, with a period starting on
                                        // the 6th, an import on the 10th sets it, while one on the
                                        // 3rd leaves the mapped value.
                                        if (employeeDTO.LastImportProcessDate.HasValue)
                                        {
                                            if (company.CurrentProcessDate.HasValue)
                                            {
                                                DateTime currentPeriodStart = DateTime.MinValue;
                                                DateTime currentPeriodEnd = DateTime.MinValue;
                                                // When FindTaxPeriod returns false the flag is left
                                                // as the mapper set it.
                                                if (tx.FindTaxPeriod(employee.PaymentPeriod, company.CurrentProcessDate.HasValue ? company.CurrentProcessDate.Value : DateTime.MinValue, ref currentPeriodStart, ref currentPeriodEnd))
                                                {
                                                    if (employeeDTO.LastImportProcessDate.Value >= currentPeriodStart)
                                                    {
                                                        employeeDTO.UpdatedInCurrentPayPeriod = true;
                                                    }
                                                }
                                            }
                                        }
                                        result.Data.Employees.Add(employeeDTO);
                                    }
                                    else
                                    {
                                        //create employee DTO for output
                                        var employeeDTO = ProjectionMapper.Map(timesheet, employee, access, payments.ToList(), matchingEmployeeTimesheetLookups, linesBuckets);
                                        // Same period check as the no-payments branch, applied to
                                        // the DTO built with the employee's payments.
                                        if (employeeDTO.LastImportProcessDate.HasValue)
                                        {
                                            if (company.CurrentProcessDate.HasValue)
                                            {
                                                DateTime currentPeriodStart = DateTime.MinValue;
                                                DateTime currentPeriodEnd = DateTime.MinValue;
                                                if (tx.FindTaxPeriod(employee.PaymentPeriod, company.CurrentProcessDate.HasValue ? company.CurrentProcessDate.Value : DateTime.MinValue, ref currentPeriodStart, ref currentPeriodEnd))
                                                {
                                                    if (employeeDTO.LastImportProcessDate.Value >= currentPeriodStart)
                                                    {
                                                        employeeDTO.UpdatedInCurrentPayPeriod = true;
                                                    }
                                                }
                                            }
                                        }
                                        result.Data.Employees.Add(employeeDTO);
                                    }
                                }
                            }
                        }
                    }
                });
            }

            //only output warning if we have managed to connect
            if (!updateCompanyResult.Validation.Succeeded && result.Validation.Succeeded)
            {
                // Added only when the company update failed but the timesheet fetch succeeded, so
                // it never hides a connection error. The first update message is reformatted by
                // GenerateWarningMessage.
                result.Validation.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Warning,
                    Description = GenerateWarningMessage(updateCompanyResult.Validation.FirstOrDefault().Description)
                });
            }

            return result;
        }

        /// <summary>
        /// Turns payroll references into service-style employee UUIDs by stripping the braces. With
        /// no identifiers found it returns an empty list, which GetTimesheetsAsync treats as no
        /// employee filter.
        /// </summary>
        List<string> GetEmployeeUIDs(List<int> employeeReferences)
        {
            var result = new List<string>();
            var uids = ImportTimesheetsDataProxy.GetCompany().Navigation.TimesheetsEmployeeIdentifiers(employeeReferences.ToArray());
            if (uids != null && uids.Count > 0)
            {
                result.AddRange(uids.Select(e => e.EmployeeUUID.Replace("{", String.Empty).Replace("}", String.Empty)));
            }
            return result;
        }

        /// <summary>
        /// Get the approved timesheets from the Timesheets Service for a given company,
        /// reading every page of the response and keeping only the requested employees.
        /// </summary>
        /// <returns>Returns the approved timesheets, or an empty list on error.</returns>
        async Task<List<Timesheet>> GetTimesheetsAsync(EmployeeTimesheetQuery query, Company company, IResult result)
        {
            try
            {
                var timesheets = new List<Timesheet>();

                // Open bounds become DateTime.MinValue and MaxValue, which the filter writes as
                // yyyy-MM-dd dates, so a missing start or end does not narrow the range.
                DateTime fromDate = query.Start.HasValue ? query.Start.Value : DateTime.MinValue;
                DateTime toDate = query.End.HasValue ? query.End.Value : DateTime.MaxValue;

                // A null reference list leaves empRef null, which keeps every employee's
                // timesheets below.
                List<string> empRef = query.EmployeeReferences != null ? GetEmployeeUIDs(query.EmployeeReferences) : null;

                //query the timesheets service
                string companyUidForService = company.CompanyUid?.Replace(@"{", "")?.Replace(@"}", "").ToLowerInvariant();
                // The client is created per call from the export-documents runtime setting for the
                // service URL.
                TimesheetsApi _coreApi = new TimesheetsApi(ExportDocuments.AppServices.Settings.RuntimeSettings.Instance.serviceurl);

                BearerTokenHelpers bearerToken = new BearerTokenHelpers(Token, Profiler);
                // Token creation problems are written into result.Validation; the request below is
                // still sent.
                string token = bearerToken.CreateBearerToken(company.CompanyUid, result.Validation, false);

                // Only approved timesheets are requested, and both date bounds are inclusive (ge
                // and le).
                string filter = string.Format("status in [\"APPROVED\"] and timesheetDate ge {0:yyyy-MM-dd} and timesheetDate le {1:yyyy-MM-dd}", fromDate, toDate);

                // Contains below compares strings exactly, so the UUIDs are lower-cased here
                // before matching EmploymentId.ToString().
                empRef = empRef?.ConvertAll(e => e.ToLowerInvariant());

                string step = null;
                /* We run a loop while step is not null: the first time the step is null, which means
                * we want to start recovering the timesheets list from the beginning; once we get a
                * Timesheets response, we extract the NextToken info: if it is not null, we need to
                * rerun the query setting "step" to NextToken value; if it is null, it means we have
                * all the timesheets we can get.
                */
                do
                {
                    // The company id is sent lower-cased and without braces; step carries the
                    // paging token, starting as null to request the first page.
                    ApiResponse<TimesheetsResponse> response =
                        await _coreApi.TimesheetsCompaniesCompanyIdTimesheetsGetAsyncWithHttpInfo((LowerCaseString)companyUidForService, token,
                            filter, null, step, null, null);
                    // A non-200 page adds an error and ends the loop, but timesheets from earlier
                    // pages are kept and returned.
                    if (response.StatusCode != 200)
                    {
                        AddError(response, result.Validation);
                        step = null;
                    }
                    else
                    {
                        // A null or empty NextToken ends the do-while after this page is added.
                        step = response.Data?.NextToken;
                        if (empRef != null && empRef.Any())
                        {
                            // Employee filtering happens in memory on each page rather than in the
                            // service filter string.
                            timesheets.AddRange(response.Data.Items.Where(e => empRef.Contains(e.EmploymentId.ToString())));
                        }
                        else
                        {
                            timesheets.AddRange(response.Data.Items);
                        }
                    }
                } while (!String.IsNullOrEmpty(step));

                return timesheets;
            }
            catch (Exception e)
            {
                // Any exception, including one from a page after the first, becomes validation
                // messages, and an empty list is returned in place of any pages already read.
                HandleException(e, result.Validation);
            }
            return new List<Timesheet>();
        }
        /// <summary>
        /// Copies each record's hours, minutes, pay type id and name into a DTO, keeping the input
        /// order; hours and minutes become nullable doubles.
        /// </summary>
        private static TimesheetRecordDto[] GetTimesheetRecord(List<TimesheetRecord> tsRecords)
        {
            var recordDto = new List<TimesheetRecordDto>();
            foreach (var t in tsRecords)
            {
                recordDto.Add(new TimesheetRecordDto
                {
                    Hours = (double?)t.Hours,
                    Minutes = (double?)t.Mins,
                    PayTypeId = t.PayTypeId,
                    PayTypeName = t.PayTypeName
                });
            }
            return recordDto.ToArray();
        }

        //utility method to add errors to list
        static void AddError<T>(ApiResponse<T> response, IValidationCollection log)
        {
            // The status code becomes the message Id and its HttpStatusCode name the description;
            // Enum.GetName gives null for codes the enum does not define. A null response adds
            // nothing.
            if (response != null)
            {
                log.Add(new ValidationResultClientImpl
                {
                    Id = response.StatusCode,
                    Description = Enum.GetName(typeof(HttpStatusCode), response.StatusCode)
                });
            }
        }

        /// <summary>
        /// Turns the exception into user messages, then forces a reconnect if the log holds any
        /// Information message or the exception is an ApiException with code 401 or 403. The
        /// Information check covers the whole log, including messages added before this call.
        /// </summary>
        void HandleException(Exception e, IValidationCollection log)
        {
            HandleServiceExceptions.HandleException(e, log, null); //add validation message to user

            //force re-connection if authentication error
            bool reconnect = log != null && log.Any(x => x.ResultType == ValidationResultType.Information);
            if (!reconnect)
            {
                var exception = e as ApiException;
                reconnect = exception != null && (exception.ErrorCode == 401 || exception.ErrorCode == 403);
            }

            if (reconnect)
            {
                //clear out cached cloud ID
                var company = ImportTimesheetsDataProxy.GetCompany();
                var connectCommand = new ConnectCommand(log, Token, Profiler, company.CompanyUid);
                connectCommand.CleanupCloudId();
            }
        }

        /// <summary>
        /// Only format an error with multiple lines if it is an update company
        /// </summary>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        string GenerateWarningMessage(string errorMessage)
        {
            // Rewrites each "error:" line of the service message into a bulleted phrase. Dots,
            // carriage returns and the "error: " prefix are removed, the first letter is
            // upper-cased, and a space is inserted before every digit and capital. For example
            // "error: invalidPostcode." becomes " • Company Invalid Postcode". Trailing newlines
            // are trimmed, and if nothing matched, the original message is returned unchanged.
            Regex regexObj = new Regex(@"error:.*");
            string validResult = String.Empty;
            foreach (Match matchItem in regexObj.Matches(errorMessage))
            {
                string parseString = matchItem.Value.Replace("error: ", String.Empty).Replace(".", String.Empty).Replace("\r", String.Empty); //formatted message
                parseString = " •Company" + Char.ToUpper(parseString[0]) + parseString.Substring(1) + "\n"; //prefix bullet
                validResult += Regex.Replace(parseString, "[0-9A-Z]", " $0"); //split on capital letters
            }
            validResult = validResult.TrimEnd('\n');
            return (String.IsNullOrEmpty(validResult) ? errorMessage : "Your Timesheets have been successfully loaded, however we were unable to update the employer details due to the following error(s):\n\n" + validResult);
        }

#region Register Admin
        /// <summary>
        /// Registers Admin
        /// </summary>
        /// <param name="dto">Details from  license screen</param>
        /// <returns></returns>
        public IResult RegisterAdmin(AdminDto dto)
        {
            // Validates the DTO and requires a company name on the token, then runs the
            // registration command against the management console URL. On success it opens the
            // registration page with the returned token id; each stage stops early if the log
            // holds a failure.
            var result = new Result();

            var registerUri = new RegisterUri() { url = ImportTimesheets.AppServices.Settings.RuntimeSettings.Instance.ManagementConsoleUrl };

            Validate.Dto(dto, result.Validation);

            // A missing token, company or company name adds an error, but the DTO check above
            // still runs first so both sets of problems are reported together.
            if (Token == null || Token.Company == null || String.IsNullOrEmpty(Token.Company.Name))
            {
                result.Validation.Add(new ValidationResultClientImpl { Description = "Company settings error" });
            }

            if (TypeHelpers.Fail(result))
                return result;

            var command = new RegisterAdminCommand(result.Validation, Token, dto, ImportTimesheets.AppServices.Settings.RuntimeSettings.Instance.ManagementConsoleUrl, Profiler);
            command.Execute();

            if (TypeHelpers.Fail(result))
                return result;

            //add data to uri
            registerUri.tokenId = command.TokenId;

            // The management console URL was set on the uri when it was created; only the token id
            // is added after the command succeeds.
            BrowseTo(registerUri, result.Validation, ValidationError.BrowserLaunchFailed);

            return result;
        }

        /// <summary>
        /// Browse to given uri and output messages to validation log.
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="log"></param>
        /// <param name="errorCode"></param>
        private static void BrowseTo(Common.Services.Uris.BaseUri uri, IValidationCollection log, ValidationError errorCode)
        {
            // A null uri adds no message at all; otherwise a successful launch adds an information
            // message and a failed one an error carrying the given code as its Id.
            if (uri != null)
            {
                log.Add(uri.BrowseTo() ? new ValidationResultClientImpl { ResultType = ValidationResultType.Information, Description = "Successfully launched browser" } : new ValidationResultClientImpl { Description = "Unable to launch browser", Id = (int)errorCode });
            }
        }
#endregion

        #region Public Interface Methods

        /// <summary>
        /// This and the validator overrides below all return new empty collections, so no DTO
        /// descriptors, names or property validators are exposed.
        /// </summary>
        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            var validators = new List<IDtoDescriptor>();

            return validators;
        }

        public override ICollection<string> DtoNames()
        {
            var dtoNames = new List<string>
            {              
            };
            return dtoNames;
        }

        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            var validators = new List<IPropertyValidator>();

            

            return validators;
        }

        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            var validators = new List<IPropertyValidator>();

            return validators;
        }

        public override ICollection<IPropertyValidator> GetValidators<T>()
        {
            var validators = new List<IPropertyValidator>();

            

            return validators;
        }

        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            var validators = new List<IPropertyValidator>();

            

            return validators;
        }

        //Used for providing a template(skeleton) DTO when adding via the UI Datagrid (populates the new row)
        public override object Template(string dtoName)
        {
            // Matches on the simple type name, so only "RegisterCompanyDto" yields an instance;
            // any exception thrown while constructing it is caught and null is returned.
            var type = _defaultDtos.FirstOrDefault(t => t.Name == dtoName);
            if (type != null)
            {
                try
                {
                    return Activator.CreateInstance(type);
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        public override T Template<T>()
        {
            // Always returns default(T), which is null for reference types and the zero value for
            // value types.
            return default(T);
        }

        #endregion
    }
}
