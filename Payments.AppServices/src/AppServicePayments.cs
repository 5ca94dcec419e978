/*
 * Exposes the payments application operations (settings, datasets, payees, payments, employee
 * matching and refresh) as one service object. Each public operation builds a Result and runs its
 * work inside a Transaction query, command or thread-safe block that collects validation entries.
 * Local data is read through the company returned by the data proxy. Remote data goes through the
 * payments service agent. Submission methods push local payees and payments out and copy returned
 * statuses back, while the refresh methods pull remote statuses and messages into matching local
 * records. The data proxy, DTO mapper and payee creation helper are created once in the
 * constructor and shared by every operation.
 */
using Common.Services.Interfaces;
using Payments.AppServices.DataProxies;
using Payments.AppServices.Helpers;
using Payments.AppServices.Interfaces;
using Payments.DomainServices;
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Interfaces;
using Payments.DomainServices.Projections;
using Payments.ServiceAgents;
using Payments.ServiceAgents.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using TransactionStatus = SDK.API.Interfaces.Enumerations.TransactionStatus;
using CreditorStatus = SDK.API.Interfaces.Enumerations.CreditorStatus;
using BankAccountPriority = SDK.API.Interfaces.Enumerations.BankAccountPriority;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;

namespace Payments.AppServices
{
    /// <summary>
    /// Implements every operation interface on one object, so each operation-set property below
    /// returns this same instance. Callers therefore reach the same shared proxy, mapper and helper
    /// whichever interface they hold.
    /// </summary>
    public class AppServicePayments : BaseAppServices, IAppServicePayments, ISettingsOperations, IDatasetOperations, IPayeeOperations, IPaymentOperations, IEmployeeOperations, IRefreshOperations
    {
        /// <summary>
        /// Tolerance used by DoubleEquals and IsZero when deciding whether a payment amount counts
        /// as zero. With this value an amount of 0.0000005 is treated as zero and skipped by
        /// ApprovedEmployees, while 0.00001 is kept.
        /// </summary>
        private const double Epsilon = 0.000001d;

        /// <summary>
        /// The payments DTO mapper
        /// </summary>
        protected IPaymentsServiceDTOMapper PaymentsServiceDTOMapper { get; set; }

        /// <summary>
        /// The companies client
        /// </summary>
        protected IPaymentsServiceAgent PaymentsServiceAgent { get; set; }

        /// <summary>
        /// Gets or sets the service data proxy.
        /// </summary>
        /// <value>The service data proxy.</value>
        protected IPaymentsServicesDataProxy DataProxy { get; set; }

        /// <summary>
        /// Gets or sets the payee creation helper.
        /// </summary>
        /// <value>The payee creation helper.</value>
        protected IPayeeCreationHelper PayeeCreationHelper { get; set; }

        /// <summary>
        /// Initialises a new instance of the <see cref="AppServicePayments" /> class.
        /// </summary>
        /// <param name="mapperAssembly">The mapper assembly.</param>
        /// <param name="token">The token.</param>
        /// <param name="manager">The manager.</param>
        /// <param name="serviceProvider">The service provider.</param>
        /// <param name="authorisationProvider">The authorisation provider.</param>
        /// <param name="lockProvider">The lock provider.</param>
        /// <param name="profiler">A profiler implementation.</param>
        /// <param name="proxy">An optional reference to another App services, this may
        /// be used when the App service has a dependency on another</param>
        public AppServicePayments(
            IMappingContainerAssembly mapperAssembly,
            IToken token,
            IRepositoryManager manager,
            IExternalServiceProvider serviceProvider,
            IAuthorisation authorisationProvider,
            IPessimisticLockInternal lockProvider,
            IProfiler profiler,
            IPaymentsServiceAgent paymentsServiceAgent,
            IAppServiceProxy proxy,
            Common.Services.Interfaces.IUserIdProvider userProvider)
            : base(
                mapperAssembly,
                token,
                manager,
                serviceProvider,
                authorisationProvider,
                lockProvider,
                profiler,
                proxy)
        {
            // The service agent is the route to the remote payments service for every operation
            // here, so it is stored before anything else runs.
            PaymentsServiceAgent = paymentsServiceAgent;
            // The repository context is cast to ICommonContext, and both the data proxy and the
            // navigation factory below wrap this same context instance.
            var context = manager.Context as ICommonContext;
            // DataProxy must exist before Company() is first called, because Company() reads
            // through it. The mapper and payee helper created below are each given the company at
            // construction, so they must come after this line.
            DataProxy = new PaymentsServicesDataProxy(context);
            // The navigation factory is set on the repository manager passed in, not on this
            // instance, so it applies wherever that manager is used.
            manager.NavigationFactory = new PaymentsNavigationFactory(context); // navigation for context

            // The mapper is built from the base DTOMapper, the shared State and the company read
            // once here. Every mapping call in the class reuses it.
            PaymentsServiceDTOMapper = new PaymentsServiceDTOMapper(DTOMapper, State, Company());
            // Every create-or-update path in this class goes through this helper, which holds the
            // company read at construction time.
            PayeeCreationHelper = new PayeeCreationHelper(Company());

            // The transaction helpers later request domain services by type, such as
            // IPayeeService, IPaymentService, ISettingsService and IBatchService. Each service
            // registered here is built over the same data proxy.
            RegisterDomainService(new PaymentService(DataProxy));
            RegisterDomainService(new PayeeService(DataProxy));
            RegisterDomainService(new SettingsService(DataProxy));
            RegisterDomainService(new BatchService(DataProxy));

            // The user id provider is optional. When one is supplied it receives UserUuid, which
            // falls back to the token's user name when the token has no UUID.
            if (userProvider != null)
            {
                userProvider.UserId = SettingsOperations.UserUuid;
            }
        }

        /// <summary>
        /// Helper method for getting the current company
        /// </summary>
        /// <returns>The current company</returns>
        private Company Company()
        {
            // Reads the company through the data proxy on every call instead of keeping a copy, so
            // each operation gets whatever the proxy returns at that moment.
            return DataProxy.GetCompany();
        }

        /// <summary>
        /// Gets the settings operations.
        /// </summary>
        /// <value>The settings operations.</value>
        public ISettingsOperations SettingsOperations
        {
            // The constructor uses this property to reach UserUuid. Like the other operation-set
            // properties, it simply returns this instance.
            get { return this; }
        }

        /// <summary>
        /// Gets the dataset operations.
        /// </summary>
        /// <value>The dataset operations.</value>
        public IDatasetOperations DatasetOperations
        {
            get { return this; }
        }

        /// <summary>
        /// Gets the payee operations.
        /// </summary>
        /// <value>The payee operations.</value>
        public IPayeeOperations PayeeOperations
        {
            get { return this; }
        }

        /// <summary>
        /// Gets the payment operations.
        /// </summary>
        /// <value>The payment operations.</value>
        public IPaymentOperations PaymentOperations
        {
            get { return this; }
        }

        /// <summary>
        /// Gets the employee operations.
        /// </summary>
        /// <value>The employee operations.</value>
        public IEmployeeOperations EmployeeOperations
        {
            get { return this; }
        }

        /// <summary>
        /// Gets the refresh operations.
        /// </summary>
        /// <value>The refresh operations.</value>
        public IRefreshOperations RefreshOperations
        {
            get { return this; }
        }

        /// <inheritdoc />
        public override ICollection<IPropertyValidator> GetValidators<T>()
        {
            // Forwards to the name-based overload using the type's short name. That overload
            // returns null, so no property validators are supplied for any DTO.
            return GetValidators(typeof(T).Name);
        }

        /// <inheritdoc />
        public override ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            // Returns null rather than an empty collection, so callers must handle a null
            // validator set.
            return null;
        }

        /// <inheritdoc />
        public override ICollection<IPropertyValidator> GetValidators<T>(T data)
        {
            // Passes the data through to the name-based overload, which ignores it and returns
            // null.
            return GetValidators(typeof(T).Name, data);
        }

        /// <inheritdoc />
        public override ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            return null;
        }

        /// <inheritdoc />
        public override T Template<T>()
        {
            // No templates are provided. The generic form returns default(T), which is null for
            // reference DTO types, and the name-based form returns null.
            return default(T);
        }

        /// <inheritdoc />
        public override object Template(string dtoName)
        {
            return null;
        }

        /// <inheritdoc />
        public override ICollection<string> DtoNames()
        {
            // DTO names come from the base GetDtoTypes helper applied to IAppServicePayments,
            // while DtoDescriptors returns an empty collection. Names are therefore listed without
            // descriptors.
            return GetDtoTypes(typeof(IAppServicePayments));
        }

        /// <inheritdoc />
        public override ICollection<IDtoDescriptor> DtoDescriptors()
        {
            return new Collection<IDtoDescriptor>();
        }

        /// <inheritdoc />
        IResult<ICollection<DatasetDTO>> IDatasetOperations.ReadDatasets()
        {
            // Runs outside any Transaction block, so the catches below are the only handling of
            // remote failures. Authorisation and connection failures become Information entries
            // tagged with ids 1002 and 1003. Any other exception goes through ResultFormatter with
            // the action text. Data stays unassigned on every failure.
            var result = new Result<ICollection<DatasetDTO>>();
            var action = "get the list of Salary Payments accounts";
            try
            {
                result.Data = PaymentsServiceAgent.GetDatasets();
            }
            catch (AuthorisationException authorisationException)
            {
                // The inner exception's message is preferred when present so the underlying cause
                // is shown. Most catch blocks in this class repeat this pattern.
                var message = authorisationException.InnerException != null
                                  ? authorisationException.InnerException.Message
                                  : authorisationException.Message;
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = message,
                    ResultType = ValidationResultType.Information,
                    Id = 1002
                });
            }
            catch (InternetConnectionUnavailableException cne)
            {
                var message = cne.InnerException != null ? cne.InnerException.Message : cne.Message;
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = message,
                    ResultType = ValidationResultType.Information,
                    Id = 1003
                });
            }
            catch (Exception ex)
            {
                var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                ResultFormatter.Format(result, action, message);
            }
            return result;
        }

        /// <inheritdoc cref="IAppServicePayments" />
        public IResult<ICollection<MatchablePayeeDTO>> GetSuggestedEmployeePayeeMatches(MatchablePayeeDTO input)
        {
            // Scores candidate payees against the input for reconciliation. Candidates come from
            // the company's suggestion query, which is given the names and the input's account
            // pairs. Each candidate gets 25 for a matching first name and 25 for a matching last
            // name, both compared ignoring case. It then gets the best score of any input and
            // candidate account pairing, so at most 100 is added on top of what the mapper set.
            var result = new CollectionResult<MatchablePayeeDTO>();
            // Each input account contributes one (sort code, account number) tuple, in the input's
            // order. Sort codes are passed to the query exactly as given, dashes included.
            var bankDetails = new List<Tuple<string, string>>();

            foreach (var account in input.BankAccounts)
            {
                bankDetails.Add(new Tuple<string, string>(account.SortCode, account.AccountNumber));
            }

            Transaction.Query(result.Validation, scope =>
            {
                foreach (var payee in Company()
                    .GetSuggestedPayeesForReconciliation(
                        input.FirstName,
                        input.LastName,
                        bankDetails))
                {
                    result.Data.Add(PaymentsServiceDTOMapper.MapPayee(payee));
                }
            });

            // Example: first name matches ignoring case, surname differs. The input account is
            // 12-34-56 / 11112222, and the candidate has 123456 / 11112222 and 654321 / 11112222.
            // The name checks add 25, the first pairing scores 50 and the second 25. The best, 50,
            // is kept, so 75 is added.
            foreach (var payee in result.Data)
            {
                if (string.Compare(payee.FirstName, input.FirstName, true) == 0)
                {
                    payee.MatchPercentage += _percentage;
                }

                if (string.Compare(payee.LastName, input.LastName, true) == 0)
                {
                    payee.MatchPercentage += _percentage;
                }

                // Only the single best pairing counts, so a candidate with several matching
                // accounts still gains at most 50 from bank details.
                var highestProportionOfMatch = 0;

                foreach (var c in input.BankAccounts)
                {
                    foreach (var bankAccountDtos in payee.BankAccounts)
                    {
                        var currentProportionOfMatch = 0;

                        // Dashes are stripped from both sort codes before the case-insensitive
                        // compare, so 12-34-56 matches 123456. Account numbers are compared as
                        // given.
                        if (
                            string.Compare(c.SortCode.Replace("-", string.Empty),
                                bankAccountDtos.SortCode.Replace("-", string.Empty),
                                true) == 0)
                        {
                            currentProportionOfMatch = currentProportionOfMatch + _percentage;
                        }

                        if (
                            string.Compare(c.AccountNumber, bankAccountDtos.AccountNumber,
                                true) == 0)
                        {
                            currentProportionOfMatch = currentProportionOfMatch + _percentage;
                        }

                        if (currentProportionOfMatch > highestProportionOfMatch)
                        {
                            highestProportionOfMatch = currentProportionOfMatch;
                        }
                    }
                }

                payee.MatchPercentage += highestProportionOfMatch;
            }

            // Runs after scoring so that an HMRC entry in the list gets EmployeeReference -1 when
            // it has none. UpdateEmployeePayeeAssociations later reads -1 as the company payee.
            ModifyHMRCIfPresent(result.Data);

            return result;
        }

        /// <inheritdoc cref="IAppServicePayments" />
        public IResult<ICollection<MatchablePayeeDTO>> GetAllEmployees()
        {
            // Lists every payee from the company's reconciliation query, mapped without any
            // scoring. It then applies the same HMRC reference rule as the suggestion search.
            var result = new CollectionResult<MatchablePayeeDTO>();

            Transaction.Query(result.Validation, scope =>
            {
                foreach (var payee in Company().GetAllPayeesForReconcile())
                {
                    var dto = PaymentsServiceDTOMapper.MapPayee(payee);

                    result.Data.Add(dto);
                }
            });

            ModifyHMRCIfPresent(result.Data);

            return result;
        }

        /// <inheritdoc cref="IAppServicePayments" />
        public IResult<ICollection<MatchablePayeeDTO>> UpdateEmployeePayeeAssociations(CommandOperation operation,
            ICollection<MatchablePayeeDTO> payees)
        {
            // Links payees returned by the remote service to local employees, or to the company
            // payee when EmployeeReference is -1. Data collects only the payees that were linked.
            // Every other payee has EmployeeReference cleared and gets a not-submitted message.
            Result<ICollection<MatchablePayeeDTO>> result = new Result<ICollection<MatchablePayeeDTO>>
            {
                Data = new List<MatchablePayeeDTO>()
            };

            Transaction.Command<IPayeeService>(operation, result.Validation, scope =>
            {
                // With a null collection nothing is linked and scope.Completed() is never reached.
                if (payees != null)
                {
                    foreach (var payee in payees)
                    {
                        try
                        {
                            // Only SipsPayeeDTO instances that carry an EmployeeReference are
                            // processed. Anything else falls through to the not-submitted path
                            // below.
                            var sipsPayee = payee as SipsPayeeDTO;
                            if (payee.EmployeeReference.HasValue && sipsPayee != null)
                            {
                                string bankDetails = null;

                                // Only the first bank account's UUID is passed on, in "N" format
                                // as 32 hex digits without hyphens. With no accounts, bankDetails
                                // stays null.
                                if (sipsPayee.BankAccounts.Count > 0)
                                {
                                    bankDetails = sipsPayee.BankAccounts.ElementAt(0).UUID.ToString("N");
                                }

                                IPayee employeePayee = null;
                                // -1 is the marker set by ModifyHMRCIfPresent and selects the
                                // company payee data. Any other value is looked up as an employee
                                // reference, and the first employee returned is used.
                                if (payee.EmployeeReference == -1)
                                {
                                    employeePayee = scope.Service.GetCompanyPayeeData();
                                }
                                else
                                {
                                    var employees =
                                        Company().GetEmployees(new[] { payee.EmployeeReference.Value });
                                    if (employees != null)
                                    {
                                        employeePayee = employees.FirstOrDefault();
                                    }
                                }

                                if (employeePayee != null)
                                {
                                    // The stored local payee is fetched by the employee's payee id
                                    // and mapped, so its checksum can be compared with the one
                                    // carried by the remote payee.
                                    var currentPayeeData = Company().GetPayee(employeePayee.SagePaymentsPayeeID);
                                    var currentPayeeDataDto = PaymentsServiceDTOMapper.MapPayee(currentPayeeData);

                                    // DoesPayeeNeedToBeResubmitted returns true when the checksums
                                    // differ. forceResubmit holds its negation, so it is true when
                                    // they are equal. Only in that case is the remote status
                                    // mapped onto the employee's CreditorStatus before the helper
                                    // runs.
                                    var forceResubmit = !DoesPayeeNeedToBeResubmitted(sipsPayee, currentPayeeDataDto);

                                    if (forceResubmit)
                                    {
                                        employeePayee.CreditorStatus =
                                            PaymentsServiceDTOMapper
                                                .MapEnum<CreditorStatus, SDK.DomainServices.Interfaces.CreditorStatus>
                                                (sipsPayee.Status);
                                    }

                                    // Passes the remote payee's UUID in "N" format as the new id,
                                    // together with the first bank account id. The last argument
                                    // carries forceResubmit; the one before it is false, as in the
                                    // private CreateOrUpdatePayee.
                                    PayeeCreationHelper.CreateOrUpdatePayee(
                                        State,
                                        scope.Service,
                                        employeePayee,
                                        sipsPayee.UUID.ToString("N"),
                                        bankDetails,
                                        false,
                                        forceResubmit);
                                    result.Data.Add(payee);
                                    // continue skips the failure handling below, so only payees
                                    // that reach this point are reported as linked.
                                    continue;
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        // Reached when the payee is not a SipsPayeeDTO, has no reference, or has
                        // no matching employee; an exception while linking also ends here.
                        // Clearing EmployeeReference tells the caller the payee is unlinked, and
                        // the message gives its name.
                        payee.EmployeeReference = null;
                        ResultFormatter.FormatNotSubmitted(result,
                            $"{payee.FirstName} {payee.LastName} not updated: could not create payee record");
                    }

                    // Completed once after the whole loop, so all successful links from one call
                    // belong to the same command.
                    scope.Completed();
                }
            });

            return result;
        }

        /// <summary>
        /// Finds the first payee whose first and last names equal the CompanyPayee HMRC constants,
        /// ignoring case. If it has no employee reference it gets -1, which
        /// UpdateEmployeePayeeAssociations maps to the company payee. An existing reference is left
        /// unchanged, and any later name matches are not touched.
        /// </summary>
        private void ModifyHMRCIfPresent(ICollection<MatchablePayeeDTO> collection)
        {
            var hmrcPayee = collection.FirstOrDefault(mp => (string.Compare(mp.FirstName, CompanyPayee.HMRCForename,
                                                                true) == 0) &&
                                                            (string.Compare(mp.LastName, CompanyPayee.HMRCSurname,
                                                                true) == 0));

            if (hmrcPayee != null)
            {
                if (!hmrcPayee.EmployeeReference.HasValue)
                {
                    //We should create this record now.                
                    hmrcPayee.EmployeeReference = -1;
                }
            }
        }

        /// <summary>
        /// Copies the remote UUID onto the payroll DTO before hashing, so the id alone cannot make
        /// the checksums differ; this changes the DTO passed in. Returns true when the generated
        /// checksum and the stored CheckSum differ, compared case-sensitively.
        /// </summary>
        private bool DoesPayeeNeedToBeResubmitted(SipsPayeeDTO sipsPayeeDTO, PayeeDTO payrollPayeeDTO)
        {
            payrollPayeeDTO.UUID = sipsPayeeDTO.UUID;
            var payrollChecksum = ChecksumGenerator.Generate(payrollPayeeDTO);
            var oldChecksum = sipsPayeeDTO.CheckSum;
            return string.Compare(payrollChecksum, oldChecksum) != 0;
        }

        /// <inheritdoc cref="IDatasetOperations" />
        public IResult<ICollection<CountryCodeDTO>> GetCountryCodes()
        {
            // Country codes come straight from the service agent inside a ThreadSafe block. No
            // exceptions are caught in this method itself.
            Result<ICollection<CountryCodeDTO>> result = new Result<ICollection<CountryCodeDTO>>();
            Transaction.ThreadSafe(result.Validation, scope =>
            {
                result.Data = PaymentsServiceAgent.GetCountryCodes();
            });
            return result;
        }

        /// <inheritdoc cref="IPayeeOperations" />
        public IResult<ICollection<PayeeDTO>> GetPayees()
        {
            // Maps every local payee and copies the date of birth from the employee whose payee id
            // equals the payee UUID in "N" format. The nested loop stops at the first matching
            // employee. Payees without a matching employee keep whatever date the mapper set.
            Result<ICollection<PayeeDTO>> result = new Result<ICollection<PayeeDTO>>
            {
                Data = new List<PayeeDTO>()
            };
            Transaction.Query<PayeeService>(result.Validation, scope =>
            {
                var payees = Company().GetPayees();
                var employees = Company().GetEmployees();
                foreach (var payee in payees)
                {
                    var dto = PaymentsServiceDTOMapper.MapPayee(payee);
                    foreach (var employee in employees)
                    {
                        if (dto.UUID.ToString("N") == employee.SagePaymentsPayeeID)
                        {
                            dto.DateOfBirth = employee.DateOfBirth;
                            break;
                        }
                    }

                    result.Data.Add(dto);
                }
            });

            return result;
        }

        /// <inheritdoc cref="IPayeeOperations" />
        public IResult<bool> DeleteEmployeePayee(CommandOperation operation, params int[] refs)
        {
            // Data is set to true up front and never set to false, so callers must read Validation
            // to detect failures. A null refs array skips the transaction entirely, while an empty
            // one still runs it.
            Result<bool> result = new Result<bool>
            {
                Data = true
            };

            if (refs != null)
            {
                Transaction.Command<IPayeeService>(operation, result.Validation, scope =>
                {
                    var employeePayee = scope.Service.GetEmployeePayeeData(refs);

                    if (employeePayee != null)
                    {
                        // Blank payee ids are dropped and duplicates removed, so two employees
                        // pointing at the same payee delete it only once.
                        var guids = employeePayee.Where(e => !string.IsNullOrEmpty(e.SagePaymentsPayeeID))
                            .Select(e => e.SagePaymentsPayeeID).Distinct().ToList();

                        var payees = Company().GetPayees(guids);

                        if (payees != null)
                        {
                            foreach (var payee in payees)
                            {
                                scope.Service.DeletePayee(payee);
                            }
                        }
                    }

                    scope.Completed();
                });
            }

            return result;
        }

        /// <inheritdoc cref="IPayeeOperations" />
        public IResult<Guid> CreateOrUpdateDataForEmployee(CommandOperation operation, params int[] refs)
        {
            // Works in two phases. One command reads the employee payee data for all refs. Then
            // each employee is created or updated in its own command, completed separately. The
            // second phase runs only when the first left the validation in a succeeded state.
            // Afterwards every validation entry is appended to the log file, even when refs is
            // null or empty.
            Result<Guid> result = new Result<Guid>();
            if (refs != null && refs.Any())
            {
                ICollection<EmployeePayee> employees = null;

                Transaction.Command<IPayeeService>(operation, result.Validation, scope =>
                {
                    employees = scope.Service.GetEmployeePayeeData(refs);
                });

                if (result.Validation.Succeeded && employees != null)
                {
                    foreach (var employee in employees)
                    {
                        // Counts the entries before this employee so the check below can tell
                        // whether this employee added any.
                        var entriesBefore = (result.Validation != null) ? result.Validation.Count() : 0;
                        Transaction.Command<IPayeeService>(operation, result.Validation, scope =>
                        {
                            CreateOrUpdatePayee(scope, employee);
                            scope.Completed();
                        });
                        // The validation collection is shared across the loop. When this employee
                        // added entries, a line naming the current employee is appended after them,
                        // which ties those messages to that employee.
                        if ((result.Validation != null) && (result.Validation.Count() > entriesBefore))
                        {
                            result.Validation.Add(new ValidationResultClientImpl
                            {
                                ResultType = ValidationResultType.Error,
                                Description = $"Error information above is for employee {employee.TypedUID.Reference} - {employee.FirstName} {employee.LastName}" +
                                    Environment.NewLine
                            });
                        }
                    }

                }
            }

            // Logging runs after all transactions, so the file receives the full validation list,
            // including the per-employee labels.
            LogValidationErrorsToFile(GetLogFilePath(), result.Validation);

            return result;
        }

        /// <summary>
        /// Appends each entry's description with a local timestamp, one line per entry, opening the
        /// file once per entry. File.AppendAllText creates a missing file but not a missing folder.
        /// Any IO error lands in the catch and stops logging of the remaining entries.
        /// </summary>
        private void LogValidationErrorsToFile(string logFilePath, IValidationCollection errors)
        {
            try
            {
                if (errors != null)
                {
                    foreach (var error in errors)
                    {
                        File.AppendAllText(logFilePath, $"{DateTime.Now}: {error.Description}" + Environment.NewLine);
                    }
                }
            }
            catch (Exception)
            {
                // If the file has restricted access, there is no point
                // in throwing an exception. We simply failed to log errors.
            }
        }

        /// <summary>
        /// Places PaymentsLog.txt in the Paydata folder under the base DataPath().
        /// </summary>
        private string GetLogFilePath()
        {
            return Path.Combine(DataPath(), "Paydata", "PaymentsLog.txt");
        }

        /// <inheritdoc cref="IPayeeOperations" />
        public IResult<Guid> CreateOrUpdateDataForCollectorOfTaxes(CommandOperation operation)
        {
            // Loads the company payee record and runs the shared create-or-update path, which also
            // completes the scope. Data is never assigned here.
            Result<Guid> result = new Result<Guid>();

            Transaction.Command<IPayeeService>(operation, result.Validation, scope =>
            {
                var company = scope.Service.GetCompanyPayeeData();

                CreateOrUpdatePayee(scope, company);
            });

            return result;
        }

        /// <inheritdoc cref="IDatasetOperations" />
        public IResult<ICollection<UpdateRecordSummaryDTO>> ApprovedEmployees(ICollection<int> employees)
        {
            // Builds payment summaries for the selected employees at the company's current process
            // date. A null list returns at once with a Warning. An empty list still runs the query
            // and yields an empty collection.
            if (employees == null)
            {
                var messageResult = new Result<ICollection<UpdateRecordSummaryDTO>>
                {
                    Data = new Collection<UpdateRecordSummaryDTO>()
                };

                messageResult.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "No employees selected",
                    ResultType = ValidationResultType.Warning
                });

                return messageResult;
            }
            else
            {
                IResult<ICollection<UpdateRecordSummaryDTO>> result = new Result<ICollection<UpdateRecordSummaryDTO>>();
                result.Data = new Collection<UpdateRecordSummaryDTO>();
                Transaction.Query<PayeeService>(result.Validation, scope =>
                {
                    var company = Company();
                    // CurrentProcessDate is nullable, and .Value throws InvalidOperationException
                    // when no process date is set.
                    var date = company.CurrentProcessDate.Value;
                    // Only employees paid by direct credit (BACS) produce payment summaries.
                    foreach (var e in company.GetEmployees(employees.ToArray()).Where(e => e.PaymentMethod == SDK.DomainServices.Interfaces.EmployeePaymentMethod.BACS))
                    {
                        // When UpdateHistory for the process date returns null, the employee
                        // contributes no rows.
                        var change = e.UpdateHistory(date);
                        if (change != null)
                        {
                            var primary = change.PrimaryAccount();
                            var secondary = change.SecondaryAccount();

                            // Each employee yields at most two rows, one per account priority, and
                            // any amount IsZero treats as zero is skipped. Example: primary
                            // 1500.00 and secondary 0.0000001 give a single Primary row of
                            // 1500.00.
                            if (primary != null && !IsZero(primary.Value))
                            {
                                result.Data.Add(new UpdateRecordSummaryDTO
                                {
                                    Reference = (e.UID as EmployeeIdentifier).Reference,
                                    Surname = e.LastName,
                                    Initials = e.Initials,
                                    AccountPriority = BankAccountPriority.Primary,
                                    Amount = primary.Value
                                });
                            }

                            if (secondary != null && !IsZero(secondary.Value))
                            {
                                result.Data.Add(new UpdateRecordSummaryDTO
                                {
                                    Reference = (e.UID as EmployeeIdentifier).Reference,
                                    Surname = e.LastName,
                                    Initials = e.Initials,
                                    AccountPriority = BankAccountPriority.Secondary,
                                    Amount = secondary.Value
                                });
                            }
                        }
                    }
                });
                return result;
            }
        }

        /// <summary>
        /// True when the absolute difference is below Epsilon. With 0.000001, DoubleEquals(1.0,
        /// 1.0000005) is true and DoubleEquals(1.0, 1.00001) is false.
        /// </summary>
        private static bool DoubleEquals(double value1, double value2)
        {
            return Math.Abs(value1 - value2) < Epsilon;
        }

        /// <summary>
        /// Compares against zero with the same tolerance, so tiny rounding leftovers count as no
        /// amount.
        /// </summary>
        private static bool IsZero(double value)
        {
            return DoubleEquals(value, 0);
        }

        /// <summary>
        /// Sends payees to the remote service for approval and copies the returned status onto each
        /// local payee. The update flag goes straight to the agent; the public overload always
        /// passes false. Local updates are completed only when the remote call succeeded and
        /// returned data. Per-payee errors the agent puts into the errors dictionary are reported
        /// by payee name in every case.
        /// </summary>
        private IResult<ICollection<PayeeDTO>> SubmitPayeesForApproval(CommandOperation operation,
            ICollection<PayeeDTO> payees, bool update)
        {
            Result<ICollection<PayeeDTO>> result = new Result<ICollection<PayeeDTO>>
            {
                Data = new List<PayeeDTO>()
            };
            var action = "submit one or more payees to Salary Payments";
            try
            {
                if (payees != null)
                {
                    Transaction.Command<IPayeeService>(operation, result.Validation, scope =>
                    {
                        if (payees != null)
                        {
                            var errors = new Dictionary<Guid, string>();

                            foreach (var payee in payees)
                            {
                                // Each DTO's UUID is overwritten from its UID through
                                // IdentificationMapper. This lets the error keys below be matched
                                // back to input payees by UUID.
                                payee.UUID = Guid.Parse((IdentificationMapper.IdToEntity(payee.UID) as SDK.DomainServices.PaymentsCreditorIdentifier).UUID);
                            }

                            try
                            {
                                // The dataset id comes from the company's associated dataset. The
                                // errors dictionary is handed to the agent and read after this
                                // block, keyed by payee UUID.
                                result.Data = PaymentsServiceAgent.SubmitPayeesForApproval(Company()
                                    .GetAssociatedSipsDatasetId(),
                                    payees.ToList(), errors, update);
                            }
                            catch (AuthorisationException authorisationException)
                            {
                                // Information - Give user the retry option
                                var message = authorisationException.InnerException != null
                                    ? authorisationException.InnerException.Message
                                    : authorisationException.Message;
                                result.Validation.Add(new ValidationResultClientImpl
                                {
                                    Description = message,
                                    ResultType = ValidationResultType.Information,
                                    Id = 1002
                                });
                            }
                            catch (InternetConnectionUnavailableException cne)
                            {
                                // Information - Give user the retry option
                                var message = cne.InnerException != null ? cne.InnerException.Message : cne.Message;
                                result.Validation.Add(new ValidationResultClientImpl
                                {
                                    Description = message,
                                    ResultType = ValidationResultType.Information,
                                    Id = 1003
                                });
                            }
                            catch (Exception ex)
                            {
                                var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                                ResultFormatter.Format(result, action, message);
                            }

                            // Each returned DTO's UID locates the local payee, and its status is
                            // mapped to CreditorStatus and saved. Payees the agent did not return
                            // are left unchanged.
                            if (result.Validation.Succeeded && (result.Data != null))
                            {
                                foreach (var payee in result.Data)
                                {
                                    var payeeData =
                                        scope.Service.GetPayee(IdentificationMapper.IdToEntity(payee.UID) as
                                            SDK.DomainServices.PaymentsCreditorIdentifier);
                                    if (payeeData != null)
                                    {
                                        payeeData.CreditorStatus = PaymentsServiceDTOMapper.MapStatus(payee.Status);
                                        scope.Service.UpdatePayee(payeeData);
                                    }
                                }

                                scope.Completed();
                            }

                            // Error keys are matched to the input payees using the UUIDs set
                            // above, so each message names the payee concerned.
                            if (errors != null && errors.Any())
                            {
                                foreach (var kvp in errors)
                                {
                                    ResultFormatter.FormatNotSubmitted(result,
                                        $"{payees.First(p => p.UUID == kvp.Key).Name} not submitted: {kvp.Value}");
                                }
                            }
                        }
                        else
                        {
                            ResultFormatter.Format(result, action, "No valid Payees to submit");
                        }
                    });
                }
                else
                {
                     ResultFormatter.Format(result, action, "No Payees to submit");
                }
            }
            catch (Exception ex)
            {
                // The outer catch handles exceptions that escape the Transaction block itself,
                // using the same action text.
                var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                ResultFormatter.Format(result, action, message);
            }

            return result;
        }

        /// <inheritdoc cref="IPayeeOperations" />
        public IResult<ICollection<PayeeDTO>> SubmitPayeesForApproval(CommandOperation operation,
            ICollection<PayeeDTO> payees)
        {
            // The public entry point always passes update as false to the shared implementation.
            return SubmitPayeesForApproval(operation, payees, false);
        }

        /// <inheritdoc cref="IPayeeOperations" />
        public IResult<string> GetMessageForPayee(PayeeDTO payee)
        {
            // A null payee returns a result with no data and no validation entries. Otherwise the
            // comment is fetched from the remote service for the company's dataset, with the same
            // exception mapping as the other remote reads.
            Result<string> result = new Result<string>();
            var action = "get the comment for a payee from Salary Payments";
            if (payee != null)
            {
                Transaction.ThreadSafe(result.Validation, scope =>
                {
                    try
                    {
                        result.Data = PaymentsServiceAgent.GetMessage(Company().GetAssociatedSipsDatasetId(), payee);
                    }
                    catch (AuthorisationException authorisationException)
                    {
                        // Information - Give user the retry option
                        var message = authorisationException.InnerException != null
                            ? authorisationException.InnerException.Message
                            : authorisationException.Message;
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = message,
                            ResultType = ValidationResultType.Information,
                            Id = 1002
                        });
                    }
                    catch (InternetConnectionUnavailableException cne)
                    {
                        // Information - Give user the retry option
                        var message = cne.InnerException != null ? cne.InnerException.Message : cne.Message;
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = message,
                            ResultType = ValidationResultType.Information,
                            Id = 1003
                        });
                    }
                    catch (Exception ex)
                    {
                        var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                        ResultFormatter.Format(result, action, message);
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Creates the or update payee.
        /// </summary>
        /// <param name="scope">The scope.</param>
        /// <param name="payee">The employee.</param>
        /// <param name="newID">The new identifier.</param>
        /// <param name="bankID">The bank identifier.</param>
        private void CreateOrUpdatePayee(ICommandScope<IPayeeService> scope, DomainServices.Interfaces.IPayee payee,
            string newID = null, string bankID = null)
        {
            // Shared by the employee and collector-of-taxes paths. It calls the helper with both
            // boolean flags false, then completes the scope itself, so the scope is completed even
            // when the caller does not do so.
            PayeeCreationHelper.CreateOrUpdatePayee(State, scope.Service, payee, newID, bankID, false, false);
            scope.Completed();
        }

        private void CreatePayee(ICommandScope<IPayeeService> scope, DomainServices.Interfaces.IPayee payeeInfo,
            string newSagePaymentsPayeeID = null, string oldSagePaymentsPayeeID = null, string bankID = null)
        {
            // Passes both the new and the old payee id to the helper's create path with the flag
            // false, then completes the scope.
            PayeeCreationHelper.CreatePayee(State, scope.Service, payeeInfo, newSagePaymentsPayeeID,
                oldSagePaymentsPayeeID, bankID, false);

            scope.Completed();
        }

        /// <summary>
        /// Get the count of payees of various statuses
        /// </summary>
        /// <param name="statuses">status for which count is required</param>
        /// <param name="includeSuppressed">Whether to include tpayees where message is suppressed</param>
        public IResult<int> GetCount(CreditorStatus[] statuses, bool includeSuppressed = true)
        {
            // Counts local payees whose CreditorStatus is in the mapped list. With
            // includeSuppressed false, payees whose message is suppressed are removed before
            // counting. A null statuses array returns without running the query.
            Result<int> result = new Result<int>();
            if (statuses != null)
            {
                Transaction.Query<PayeeService>(result.Validation, scope =>
                {
                    // by default returns only one payment per creditor, even if the creditor may have more than one payment
                    // as the message needs to be handled only once                           
                    var searchFor =
                        PaymentsServiceDTOMapper.MapEnum<CreditorStatus, SDK.DomainServices.Interfaces.CreditorStatus>(
                            statuses.ToList());
                    var payeesAvailable = Company().GetPayeesByStatus(searchFor);
                    if (!includeSuppressed)
                    {
                        payeesAvailable = payeesAvailable.Where(p => p.IsMessageSuppressed == false).ToList();
                    }
                    result.Data = payeesAvailable.Count;
                });
            }

            return result;
        }

        /// <summary>
        /// Gets the payees for reconciliation.
        /// </summary>
        public IResult<ICollection<MatchablePayeeDTO>> GetPayeesForReconciliation()
        {
            // Returns remote payees for this company that have no local payee with the same UUID.
            // The remote call is made only when the company has flagged synchronisation problems;
            // otherwise Data stays an empty collection.
            var result = new Result<ICollection<MatchablePayeeDTO>>
            {
                Data = new Collection<MatchablePayeeDTO>()
            };
            var action = "get the payees for Reconciliation from Salary Payments";
            Transaction.Query<PayeeService>(result.Validation, query =>
            {
                if (Company().GetSynchronisationProblemsDetected())
                {
                    try
                    {
                        IEnumerable<Guid> missingInPayroll;
                        ICollection<SipsPayeeDTO> sipsPayees;

                        GetPayeesMissingInPayroll(out sipsPayees, out missingInPayroll);

                        // missingInPayroll is a deferred query, so it is evaluated again for each
                        // remote payee checked by Contains here.
                        result.Data =
                            sipsPayees
                                .Where(sp => missingInPayroll.Contains(sp.UUID))
                                .Select(p => (MatchablePayeeDTO)p)
                                .ToList();
                    }
                    catch (Exception ex)
                    {
                        var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                        ResultFormatter.Format(result, action, message);
                    }
                }
            });
            return result;
        }

        /// <summary>
        /// Gets the payees for reconciliation count.
        /// </summary>
        public IResult<int> GetPayeesForReconciliationCount()
        {
            // Counts the same remote-only payees as GetPayeesForReconciliation, starting from 0.
            var result = new Result<int> { Data = 0 };
            var action = "get the count of payees for Reconciliation from Salary Payments";
            Transaction.Query<PayeeService>(result.Validation, query =>
            {
                if (Company().GetSynchronisationProblemsDetected())
                {
                    try
                    {
                        IEnumerable<Guid> missingInPayroll;
                        ICollection<SipsPayeeDTO> sipsPayees;

                        GetPayeesMissingInPayroll(out sipsPayees, out missingInPayroll);

                        result.Data =
                            sipsPayees
                                .Where(sp => missingInPayroll.Contains(sp.UUID))
                                .Select(p => (MatchablePayeeDTO)p).Count();
                    }
                    catch (Exception ex)
                    {
                        var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                        ResultFormatter.Format(result, action, message);
                    }
                }
            });
            // Data is still 0 when no synchronisation problems were flagged, so the resync flag is
            // reset in that case too, in a separate Modify command.
            if (result.Validation.Succeeded && result.Data == 0)
            {
                // We have synced without any issues - set the flag to false
                Transaction.Command<ISettingsService>(CommandOperation.Modify, result.Validation, scope =>
                {
                    scope.Service.ResetResyncSuggested();
                    scope.Completed();
                });
            }
            return result;
        }

        /// <summary>
        /// Keeps only remote payees whose Tags string, parsed into a SerializableTag, carries this
        /// company's identifier. It then indexes local payees by UUID. The second output is a
        /// deferred query giving the UUIDs of kept remote payees that have no local entry. Example:
        /// remote A, B and C against local A and C yield B.
        /// </summary>
        private void GetPayeesMissingInPayroll(out ICollection<SipsPayeeDTO> sipsPayees,
            out IEnumerable<Guid> missingInPayroll)
        {
            var companyID = Company().GetCompanyIdentifier();
            // Get payees from Sips for this company ...
            sipsPayees = PaymentsServiceAgent
                .GetPayeesFromSipsForReconcilliation(Company().GetAssociatedSipsDatasetId())
                .Where(p => {
                    var sTag = new SerializableTag();
                    sTag.FromString(p.Tags);
                    return sTag.CompanyGuid == companyID;
                })
                .ToList();

            // Get Payroll's version
            var payees = Company().GetPayees();
            // Dictionary.Add throws ArgumentException if two local payees share a UUID. Payees
            // without a UUID are left out of the index, so they never match a remote payee.
            var payeeIndex = new Dictionary<Guid, Payee>();

            foreach (var p in payees)
            {
                var guid = p.GetUUID();
                if (guid.HasValue)
                {
                    payeeIndex.Add(guid.Value, p);
                }
            }

            // Compare the two
            missingInPayroll =
                sipsPayees
                    .Where(sp => !payeeIndex.ContainsKey(sp.UUID))
                    .Select(sp => sp.UUID);
        }

        /// <summary>
        /// Gets the synchronisation problems detected.
        /// </summary>
        public IResult<bool> GetSynchronisationProblemsDetected()
        {
            // Reads the company flag that gates both reconciliation calls above.
            var result = new Result<bool>();
            Transaction.Query<PayeeService>(result.Validation, query =>
            {
                result.Data = Company().GetSynchronisationProblemsDetected();
            });
            return result;
        }

        /// <inheritdoc cref="IPayeeOperations" />
        public IResult SuppressAlert(CommandOperation operation, ICollection<PayeeDTO> payeeDTOs)
        {
            // Looks up local payees by the DTO UUIDs in "N" format, sets IsMessageSuppressed and
            // saves each one. Suppressed payees drop out of GetCount when includeSuppressed is
            // false. A null list leaves the scope uncompleted.
            Result result = new Result();
            Transaction.Command<IPayeeService>(operation, result.Validation, scope =>
            {
                if (payeeDTOs != null)
                {
                    var payees =
                        Company().GetPayees(payeeDTOs.Select(dto => dto.UUID.ToString("N")).ToList());
                    foreach (var payee in payees)
                    {
                        payee.IsMessageSuppressed = true;
                        scope.Service.UpdatePayee(payee);
                    }

                    scope.Completed();
                }
            });

            return result;
        }

        /// <summary>
        /// Submits a collection of payments for authorisation
        /// </summary>
        /// <param name="operation"><see cref="CommandOperation"/>The command operation being performed</param>
        /// <param name="payments">A collection of payments to submit</param>
        /// <param name="batchReference">A unique batch Operation for a set of payments</param>
        /// <returns>A result containing a collection of the payments</returns>
        public IResult<ICollection<PaymentDTO>> SendForAuthorisation(CommandOperation operation,
            ICollection<PaymentDTO> payments, string batchReference)
        {
            // Groups payments by payee and sends each local payee with its payments to the remote
            // service. It then records a local batch and copies the returned statuses back. A null
            // collection only adds an Information entry. No exceptions are caught in this method.
            var result = new CollectionResult<PaymentDTO>();

            if (payments != null)
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    var paymentService = scope.Services.Get<IPaymentService>();
                    var batchService = scope.Services.Get<IBatchService>();
                    var payees = new List<PayeePaymentsDTO>();

                    // Groups whose payee UUID has no local payee are dropped without a message, so
                    // their payments are never sent.
                    foreach (var g in payments.GroupBy(p => p.PayeeUUID))
                    {
                        var payee = Company().GetPayee(g.Key.ToString("N"));
                        if (payee != null)
                        {
                            // Note: the map is important - we need implicit conversion here ...
                            PayeeDTO payeeDto = PaymentsServiceDTOMapper.MapPayee(payee);

                            payees.Add(
                                new PayeePaymentsDTO(payeeDto,
                                    g.Select(p =>
                                    {
                                        p.BatchReference = batchReference;
                                        return p;
                                    })));
                        }
                    }

                    // The agent receives this dictionary for per-payment failures, which are read
                    // after the local updates and keyed by payment UUID.
                    var errors = new Dictionary<Guid, string>();

                    result.Data = PaymentsServiceAgent.SubmitPaymentsForAuthorisation(Company().GetAssociatedSipsDatasetId(),
                        payees, errors).ToList();

                    // A batch is created only when the agent returns at least one payment. With
                    // none, no batch exists and the scope is not completed.
                    if (result.Data != null && result.Data.Any())
                    {
                        var currentBatch = new Batch(State)
                        {
                            BatchReference = batchReference,
                            DateCreated = DateCalculator.Now
                        };

                        batchService.CreateBatch(currentBatch);

                        // Update local copies
                        var data = Company().GetPayments(result.Data.Select(p => p.UUID.ToString("N")).ToList());
                        foreach (var submittedPayment in result.Data)
                        {
                            submittedPayment.BatchReference = batchReference;
                            // Single requires exactly one local payment per returned UUID. The
                            // status is mapped back, and the batch id is read from currentBatch
                            // after CreateBatch has been called.
                            var dataPayment = data.Single(db => db.UUID == submittedPayment.UUID);
                            dataPayment.Status = PaymentsServiceDTOMapper.MapStatus(submittedPayment.Status);
                            dataPayment.BatchReferenceID = currentBatch.BatchReferenceId;

                            paymentService.UpdatePayment(dataPayment);
                        }

                        scope.Completed();
                    }

                    // When an error key matches an input payment, the message uses that payment's
                    // payee name; otherwise a generic message is added.
                    if (errors != null && errors.Any())
                    {
                        foreach (var kvp in errors)
                        {
                            PaymentDTO paymentDto = payments.FirstOrDefault(p => p.UUID == kvp.Key);

                            var message = paymentDto != null ? $"Payment for {paymentDto.PayeeName} not submitted: {kvp.Value}"
                                : $"Error submitting payment: {kvp.Value}";

                            ResultFormatter.FormatNotSubmitted(result,
                                message);
                        }
                    }
                });
            }
            else
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "No Payment to submit",
                    ResultType = ValidationResultType.Information
                });
            }

            return result;
        }

        /// <summary>
        /// Get list of payments from SIPS
        /// </summary>
        /// <param name="lastUpdated"></param>
        public IResult<ICollection<SipsPaymentDTO>> GetPaymentsFromSips(DateTime lastUpdated)
        {
            // Fetches remote payments changed since lastUpdated for the company's dataset, with
            // the usual exception mapping. Nothing is written locally, unlike
            // RefreshPaymentsFromSips.
            Result<ICollection<SipsPaymentDTO>> result = new Result<ICollection<SipsPaymentDTO>>();
            var action = "get the list of payments from Salary Payments";
            Transaction.ThreadSafe(result.Validation, scope =>
            {
                try
                {
                    result.Data =
                       PaymentsServiceAgent.GetPaymentsFromSips(Company().GetAssociatedSipsDatasetId(), lastUpdated);
                }
                catch (AuthorisationException authorisationException)
                {
                    // Information - Authorisation 
                    var message = authorisationException.InnerException != null
                        ? authorisationException.InnerException.Message
                        : authorisationException.Message;
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = message,
                        ResultType = ValidationResultType.Information,
                        Id = 1002
                    });
                }
                catch (InternetConnectionUnavailableException cne)
                {
                    // Information - Give user the retry option
                    var message = cne.InnerException != null ? cne.InnerException.Message : cne.Message;
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = message,
                        ResultType = ValidationResultType.Information,
                        Id = 1003
                    });
                }
                catch (Exception ex)
                {
                    var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                    ResultFormatter.Format(result, action, message);
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the message for payment.
        /// </summary>
        /// <param name="payment">The payment.</param>
        public IResult<string> GetMessageForPayment(PaymentDTO payment)
        {
            // Follows the same flow as GetMessageForPayee, but for a payment. A null payment
            // returns no data and no entries.
            Result<string> result = new Result<string>();
            var action = "get the comment for a payment from Salary Payments";
            if (payment != null)
            {
                Transaction.ThreadSafe(result.Validation, scope =>
                {
                    try
                    {
                        result.Data = PaymentsServiceAgent.GetMessage(Company().GetAssociatedSipsDatasetId(), payment);
                    }
                    catch (AuthorisationException authorisationException)
                    {
                        // Information - Give user the retry option
                        var message = authorisationException.InnerException != null
                            ? authorisationException.InnerException.Message
                            : authorisationException.Message;
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = message,
                            ResultType = ValidationResultType.Information,
                            Id = 1002
                        });
                    }
                    catch (InternetConnectionUnavailableException cne)
                    {
                        // Information - Give user the retry option
                        var message = cne.InnerException != null ? cne.InnerException.Message : cne.Message;
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = message,
                            ResultType = ValidationResultType.Information,
                            Id = 1003
                        });
                    }
                    catch (Exception ex)
                    {
                        var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                        ResultFormatter.Format(result, action, message);
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Add a collection of payments to the database
        /// </summary>
        /// <param name="operation"><see cref="CommandOperation" /></param>
        /// <param name="paymentDTOs">Collection of <see cref="PaymentDTO" /> objects to add</param>
        /// <returns>A <see cref="IResult" />result specifying validation, and if completed the payments inserted</returns>
        public IResult AddPayments(CommandOperation operation, ICollection<PaymentDTO> paymentDTOs)
        {
            // Inserts mapped payments for the given DTOs in one command. A null or empty
            // collection returns an empty result without starting a transaction.
            var result = new Result();

            if (paymentDTOs != null && paymentDTOs.Any())
            {
                Transaction.Command<IPaymentService>(operation, result.Validation, scope =>
                {
                    var company = Company();
                    // Used to get bank account identifiers ...
                    var payeeIds = paymentDTOs.Select(p => p.PayeeUUID.ToString("N")).Distinct().ToList();

                    var payees = company.GetPayees(payeeIds);

                    // Each DTO's payee is found with Single on the payee UUID in "N" format, which
                    // throws if the payee is missing or matched twice. The mapping stays lazy
                    // until ToList below.
                    var payments = paymentDTOs.Select(p => PaymentsServiceDTOMapper.MapPayment(p,
                        payees.Single(pe => pe.TypedUID.UUID == p.PayeeUUID.ToString("N")).TypedUID));

                    scope.Service.AddPayments(payments.ToList());
                    scope.Completed();
                });
            }

            return result;
        }

        /// <inheritdoc cref="IPaymentOperations" />
        public IResult AddPayments(CommandOperation operation, ICollection<UpdateRecordSummaryDTO> summaryDtos)
        {
            // Turns each summary into an unsubmitted payment to the employee's payee account with
            // the summary's priority, dated at the current process date and with an empty batch
            // reference. Summaries whose employee, payee or matching account cannot be found are
            // dropped without a message. The list is then passed to the other overload, which does
            // nothing when it is empty.
            var paymentDTOs = new Collection<PaymentDTO>();
            if (summaryDtos != null && summaryDtos.Any())
            {
                // There is a possibility that the EmployeeIdentifiers may be repeated
                // so we will check for that situation specifically inside the loop which 
                // iterates through the collection, to avoid being provided with a null value
                var employeeIds = summaryDtos.Select(s => s.Reference).ToArray();

                var company = Company();
                var currentDate = company.CurrentProcessDate;
                var employees = company.GetEmployees(employeeIds);
                // These reads run outside any Transaction block. Payees for all employees' payee
                // ids are loaded in one call and searched per summary below.
                var payees = company.GetPayees(employees.Select(e => e.SagePaymentsPayeeID).ToList());

                foreach (var summary in summaryDtos)
                {
                    // The priority is mapped to the domain enum so it can be compared with each
                    // bank account's AccountPriority.
                    var priority = EnumMapper.Map<BankAccountPriority, SDK.DomainServices.Interfaces.BankAccountPriority>(summary.AccountPriority);
                    var employeePayee = employees.FirstOrDefault(e => (e.UID as EmployeeIdentifier).Reference == summary.Reference);
                    if (employeePayee != null)
                    {
                        var payee = payees.FirstOrDefault(p => p.TypedUID.UUID == employeePayee.SagePaymentsPayeeID);
                        if (payee != null)
                        {
                            // Only the first bank account with the summary's priority is used.
                            var bankAccount = payee.Navigation.BankAccounts().FirstOrDefault(b => b.AccountPriority == priority);
                            if (bankAccount != null)
                            {
                                PaymentDTO paymentDto = new PaymentDTO
                                {
                                    PayeeUUID = employeePayee.GetUUID().Value,
                                    BankAccountId = bankAccount.GetUUID(),
                                    Amount = summary.Amount,
                                    DateToBePaid = currentDate,
                                    BatchReference = string.Empty,
                                    Status = TransactionStatus.NotSubmittedToSIPS
                                };
                                paymentDTOs.Add(paymentDto);
                            }
                        }
                    }
                }
            }

            return AddPayments(operation, paymentDTOs);
        }

        /// <summary>
        /// Delete a collection of payments from the database
        /// </summary>
        /// <param name="operation"><see cref="CommandOperation" /></param>
        /// <param name="payments">Collection of <see cref="PaymentDTO" /> objects to delete</param>
        /// <returns>A result containing validation, if successful removes the payment amount from the database</returns>
        public IResult DeletePayments(CommandOperation operation, ICollection<PaymentDTO> payments)
        {
            // Completes the scope only when the service reports that deletion succeeded. Otherwise
            // it adds a plain entry without a result type, and nothing is committed.
            var result = new Result();

            Transaction.Command<IPaymentService>(operation, result.Validation, scope =>
            {
                // Only payments still not submitted are deleted. Payments in any other status
                // are ignored without a message.
                var deleteseeds =
                    payments.Where(p => p.Status == TransactionStatus.NotSubmittedToSIPS).ToList();

                if (deleteseeds.Count > 0)
                {
                    var mapped = PaymentsServiceDTOMapper.MapPayments(deleteseeds);
                    if (scope.Service.DeletePayments(mapped))
                    {
                        scope.Completed();
                    }
                    else
                    {
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = "Payment deletion failed"
                        });
                    }
                }
                else
                {
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = "Nothing to delete"
                    });
                }
            });

            return result;
        }

        /// <summary>
        /// Get a collection of all the payments. Includes payee name
        /// in the returned object.
        /// </summary>
        /// <returns>A result containing validation, if successful contains a collection
        /// of the returned payments</returns>
        public IResult<ICollection<PaymentDTO>> GetPayments()
        {
            // Maps every stored payment. payment.Payee() is called first and its return value
            // discarded, so the payee is loaded before MapPayment runs.
            var result = new CollectionResult<PaymentDTO>();

            Transaction.Query<PaymentService>(result.Validation, scope =>
            {
                var payments = scope.Service.GetPayments();
                if (payments != null)
                {
                    foreach (var payment in payments)
                    {
                        // load
                        payment.Payee();

                        result.Data.Add(PaymentsServiceDTOMapper.MapPayment(payment));
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the payments by status. Includes payee name
        /// in the returned object.
        /// </summary>
        /// <param name="states">Status filters applied to the resulting collection</param>
        /// <returns>A result containing validation, if successful contains a collection
        /// of the returned and filtered payments</returns>
        public IResult<ICollection<PaymentDTO>> GetPaymentsByState(ICollection<TransactionStatus> states)
        {
            // Returns payments in any of the given states, each with its payee name. A payment is
            // included only when its payee exists and the payee service returns an association for
            // it; otherwise an Information entry names the payment UUID. A null or empty states
            // list returns an empty collection with an Information entry and runs no query.
            var result = new Result<ICollection<PaymentDTO>>
            {
                Data = new Collection<PaymentDTO>()
            };
            if (states == null || !states.Any())
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    ResultType = ValidationResultType.Information,
                    Description = "No states provided"
                });

                return result;
            }

            Transaction.Query<PayeeService>(result.Validation, scope =>
            {
                var company = Company();

                var searchFor = states.Select(s => PaymentsServiceDTOMapper.MapStatus(s)).ToList();
                var payments = company.GetPayments(searchFor);

                // The payments' CreditorID values serve as payee ids for one bulk load. Matching
                // below compares them with each payee's UID cast to PaymentsCreditorIdentifier.
                var employeeIdentifiers = payments.Select(p => p.CreditorID).Distinct().ToList();
                var payees = company.GetPayees(employeeIdentifiers);

                foreach (var payment in payments)
                {
                    var payee = payees.FirstOrDefault(p => ((SDK.DomainServices.PaymentsCreditorIdentifier)p.UID).UUID == payment.CreditorID);
                    if (payee == null)
                    {
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            ResultType = ValidationResultType.Information,
                            Description = "No payee found for payment " + payment.UUID.ToString()
                        });
                    }
                    else
                    {
                        var association = scope.Service.GetAssociation(payee);
                        if (association == null)
                        {
                            result.Validation.Add(new ValidationResultClientImpl
                            {
                                ResultType = ValidationResultType.Information,
                                Description = "No association found for payment " + payment.UUID.ToString()
                            });
                        }
                        else
                        {
                            var dto = PaymentsServiceDTOMapper.MapPayment(payment);
                            dto.PayeeName = payee.Name;
                            result.Data.Add(dto);
                        }
                    }
                }

            });

            return result;
        }

        public IResult<ICollection<BatchPaymentDTO>> GetBatches()
        {
            // Maps every company batch without its payments, passing null as the payments list.
            CollectionResult<BatchPaymentDTO> result = new CollectionResult<BatchPaymentDTO>();
            Transaction.Query(result.Validation, scope =>
            {
                foreach (var batch in Company().Batches())
                {
                    result.Data.Add(PaymentsServiceDTOMapper.MapBatch(batch, null));
                }
            });
            return result;
        }

        /// <inheritdoc cref="IPaymentOperations" />
        public IResult<ICollection<PaymentDTO>> GetPaymentsForPayee(PayeeDTO payeeDto)
        {
            // Finds the local payee by the DTO UUID in "N" format and maps all its payments with
            // the payee name. An unknown payee yields an empty collection.
            var result = new Result<ICollection<PaymentDTO>>
            {
                Data = new Collection<PaymentDTO>()
            };

            Transaction.Query<PayeeService>(result.Validation, scope =>
            {
                var payee = Company().GetPayee(payeeDto.UUID.ToString("N"));
                if (payee != null)
                {
                    foreach (var dto in payee.Payments().Select(payment => PaymentsServiceDTOMapper.MapPayment(payment)))
                    {
                        dto.PayeeName = payee.Name;
                        result.Data.Add(dto);
                    }
                }
            });

            return result;
        }

        /// <inheritdoc cref="IPaymentOperations" />
        public IResult SuppressAlert(CommandOperation operation, ICollection<PaymentDTO> paymentDTOs)
        {
            // Works like the payee overload, but on payments. Suppressed payments are left out by
            // GetPaymentsWithIssuesToResolveCount.
            Result result = new Result();
            Transaction.Command<IPaymentService>(operation, result.Validation, scope =>
            {
                if (paymentDTOs != null)
                {
                    var payments =
                        Company().GetPayments(paymentDTOs.Select(dto => dto.UUID.ToString("N")).ToList());
                    foreach (var payment in payments)
                    {
                        payment.IsMessageSuppressed = true;
                        scope.Service.UpdatePayment(payment);
                    }

                    scope.Completed();
                }
            });

            return result;
        }

        /// <summary>
        /// Get the count of payments of various statuses
        /// </summary>
        /// <param name="statuses">status for which count is required</param>
        public IResult<int> GetCount(params TransactionStatus[] statuses)
        {
            // Counts local payments whose status is in the mapped list, and a null array returns
            // without a query. Because statuses is params, a call with no arguments passes an
            // empty array and still runs the query.
            Result<int> result = new Result<int>();
            if (statuses != null)
            {
                Transaction.Query<IPaymentService>(result.Validation, scope =>
                {
                    var searchFor =
                        PaymentsServiceDTOMapper.MapEnum<TransactionStatus, SDK.DomainServices.Interfaces.TransactionStatus>(
                            statuses.ToList());

                    // by default returns only one payment per creditor, even if the creditor may have more than one payment
                    // as the message needs to be handled only once 
                    var paymentsAvailable = Company().GetPayments(searchFor);
                    result.Data = paymentsAvailable.Count();
                });
            }

            return result;
        }

        /// <summary>
        /// Gets the payments with issues to resolve.
        /// </summary>
        public IResult<ICollection<PaymentDTO>> GetPaymentsWithIssuesToResolve()
        {
            // Maps the company's payments with issues, suppressed ones included, adding the payee
            // name. A payment whose payee cannot be found produces an Information entry instead of
            // a row.
            Result<ICollection<PaymentDTO>> result = new Result<ICollection<PaymentDTO>>
            {
                Data = new Collection<PaymentDTO>()
            };
            Transaction.Query<PaymentService>(result.Validation, scope =>
           {
               var payments = Company().GetPaymentsWithIssuesToResolve();

               var employeeIdentifiers = payments.Select(p => p.CreditorID).Distinct().ToList();
               var payees = Company().GetPayees(employeeIdentifiers);

               foreach (var payment in payments)
               {
                   var payee = payees.FirstOrDefault(p => ((SDK.DomainServices.PaymentsCreditorIdentifier)p.UID).UUID == payment.CreditorID);
                   if (payee == null)
                   {
                       result.Validation.Add(new ValidationResultClientImpl
                       {
                           ResultType = ValidationResultType.Information,
                           Description = "No payee found for payment " + payment.UUID.ToString()
                       });
                   }
                   else
                   {
                       var dto = PaymentsServiceDTOMapper.MapPayment(payment);
                       dto.PayeeName = payee.Name;
                       result.Data.Add(dto);
                   }
               }
           });
            return result;
        }

        /// <summary>
        /// Gets the count of payments with issues to resolve.
        /// </summary>
        public IResult<int> GetPaymentsWithIssuesToResolveCount()
        {
            // Counts only payments whose message is not suppressed, so this count can be lower
            // than the list length from GetPaymentsWithIssuesToResolve. A null list leaves Data
            // unassigned.
            Result<int> result = new Result<int>();
            Transaction.Query<PaymentService>(result.Validation, scope =>
            {
                var payments = Company().GetPaymentsWithIssuesToResolve();
                if (payments != null)
                {
                    result.Data = payments.Count(p => p.IsMessageSuppressed == false);
                }
            });
            return result;
        }

        /// <summary>
        /// Gets the payments for batch.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        public IResult<BatchPaymentDTO> GetBatchById(int batchId)
        {
            // Maps the batch with its payments and fills in each payment's payee name by searching
            // all local payees. An unknown id leaves Data unassigned.
            Result<BatchPaymentDTO> result = new Result<BatchPaymentDTO>();
            Transaction.Query<PaymentService>(result.Validation, scope =>
            {
                var batch = Company().Batch(batchId);
                if (batch != null)
                {
                    var payments = batch.Payments();
                    var dto = PaymentsServiceDTOMapper.MapBatch(batch, payments);
                    var payees = Company().GetPayees();
                    foreach (var payment in dto.Payments)
                    {
                        var payee = payees.FirstOrDefault(p => ((SDK.DomainServices.PaymentsCreditorIdentifier)p.UID).UUID == payment.PayeeUUID.ToString("N"));
                        if (payee != null)
                        {
                            payment.PayeeName = payee.Name;
                        }
                    }

                    result.Data = dto;
                }
            });
            return result;
        }

        /// <summary>
        /// Gets the sum of payments for batch.
        /// </summary>
        /// <param name="batchId">The batch identifier.</param>
        public IResult<decimal> GetSumOfPaymentsForBatch(int batchId)
        {
            // Sums the batch's payment amounts and converts the total to decimal. An unknown batch
            // leaves Data unassigned.
            Result<decimal> result = new Result<decimal>();
            Transaction.Query<PaymentService>(result.Validation, scope =>
            {
                var batch = Company().Batch(batchId);
                if (batch != null)
                {
                    var payments = batch.Payments();
                    result.Data = Convert.ToDecimal(payments.Sum(p => p.Amount));
                }
            });
            return result;
        }

        /// <summary>
        /// Gets the sum of payments with issues to resolve.
        /// </summary>
        public IResult<decimal> GetSumOfPaymentsWithIssuesToResolve()
        {
            // Sums every payment with issues, including suppressed ones, unlike the count method.
            Result<decimal> result = new Result<decimal>();
            Transaction.Query<PaymentService>(result.Validation, scope =>
            {
                var payments = Company().GetPaymentsWithIssuesToResolve();
                if (payments != null)
                {
                    result.Data = Convert.ToDecimal(payments.Sum(p => p.Amount));
                }
            });
            return result;
        }

        /// <summary>
        /// Gets the overdue payments count.
        /// </summary>
        public IResult<int> GetOverduePaymentsCount()
        {
            // Counts the company's overdue payments, with no filter on suppressed messages.
            Result<int> result = new Result<int>();
            Transaction.Query<PaymentService>(result.Validation, scope =>
            {
                var payments = Company().GetOverduePayments();
                result.Data = payments.Count();
            });
            return result;
        }

        /// <summary>
        /// Update the status of application and bank account
        /// </summary>
        /// <param name="lastUpdated">Date since last update</param>
        /// <returns>The last updated</returns>
        public IResult<DateTime?> RefreshFromSips(DateTime? lastUpdated = null)
        {
            // Refreshes payees and then payments from the remote service and records when the
            // refresh happened. The stored last-refreshed date, when present, replaces the
            // lastUpdated argument. Each step replaces result, so entries from the first settings
            // query are not carried over. Payments are refreshed only after payees succeed. On
            // success the new time is saved and returned; otherwise Data is the stored date.
            var result = new Result<DateTime?>();
            var doPayments = false;
            var action = "get the status from Salary Payments";
            SettingsDateLastRefreshed currentSettings = null;

            Transaction.Query<SettingsService>(result.Validation, scope =>
            {
                currentSettings = scope.Service.GetDateLastRefreshed();
                if (currentSettings != null)
                {
                    lastUpdated = currentSettings.DateLastRefreshed;
                }
            });

            try
            {
                result = RefreshPayeesFromSips(lastUpdated);
                if (result.Validation.Succeeded)
                {
                    result = RefreshPaymentsFromSips(lastUpdated);
                    if (result.Validation.Succeeded)
                    {
                        // When no settings row was found, the command still completes without
                        // saving anything, yet Data still returns this new time.
                        var newLastUpdated = DateCalculator.Now;
                        Transaction.Command<SettingsService>(CommandOperation.Modify, result.Validation, scope =>
                        {
                            if (currentSettings != null)
                            {
                                currentSettings.DateLastRefreshed = newLastUpdated;
                                scope.Service.UpdateDateLastRefreshed(currentSettings);
                            }

                            scope.Completed();
                        });
                        result.Data = newLastUpdated;
                    }
                    else
                    {
                        doPayments = true;
                    }
                }
                else
                {
                    doPayments = true;
                }

                // doPayments is set on either failure path, and here it means reading the stored
                // last-refreshed date back into Data.
                if (doPayments)
                {
                    Transaction.Query<SettingsService>(result.Validation, scope =>
                    {
                        result.Data = scope.Service.GetDateLastRefreshed().DateLastRefreshed;
                    });
                }
            }
            catch (Exception ex)
            {
                var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                ResultFormatter.Format(result, action, message);
            }

            return result;
        }

        /// <summary>
        /// Refreshes the payees from SIPS.
        /// </summary>
        /// <param name="lastUpdated">The last updated.</param>
        internal Result<DateTime?> RefreshPayeesFromSips(DateTime? lastUpdated = null)
        {
            // Copies remote status and message onto matching local payees in one Modify command.
            // Remote payees with no local match are ignored. The scope is completed only when the
            // remote call left the validation in a succeeded state.
            var result = new Result<DateTime?>();
            var action = "get the payee's status from Salary Payments";
            Transaction.Command<IPayeeService>(CommandOperation.Modify, result.Validation, scope =>
            {
                var company = Company();
                var dataset = company.GetAssociatedSipsDatasetId();

                List <SipsPayeeDTO> sipsPayees = new List<SipsPayeeDTO>();
                try
                {
                    sipsPayees = (List<SipsPayeeDTO>)PaymentsServiceAgent.GetPayeesFromSipsForStatusUpdate(dataset);
                }
                catch (AuthorisationException authorisationException)
                {
                    // Information - Give user the retry option
                    var message = authorisationException.InnerException != null
                        ? authorisationException.InnerException.Message
                        : authorisationException.Message;
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = message,
                        ResultType = ValidationResultType.Information,
                        Id = 1002
                    });
                }
                catch (InternetConnectionUnavailableException cne)
                {
                    // Information - Give user the retry option
                    var message = cne.InnerException != null ? cne.InnerException.Message : cne.Message;
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = message,
                        ResultType = ValidationResultType.Information,
                        Id = 1003
                    });
                }
                catch (Exception ex)
                {
                    var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                    ResultFormatter.Format(result, action, message);
                }

                if (result.Validation.Succeeded)
                {
                    // Local payees are loaded in bulk by the remote UUIDs in "N" format and
                    // matched with SingleOrDefault, which throws if two local payees share a UUID.
                    var data = company.GetPayees(sipsPayees.Select(p => p.UUID.ToString("N")).ToList());
                    if (sipsPayees != null)
                    {
                        foreach (var sipsPayee in sipsPayees)
                        {
                            var localPayee = data.SingleOrDefault(p => p.TypedUID.UUID == sipsPayee.UUID.ToString("N"));
                            if (localPayee != null)
                            {
                                var status = PaymentsServiceDTOMapper.MapStatus(sipsPayee.Status);
                                // A locally on-hold payee never takes the service's status. Its
                                // message note is still refreshed.
                                if ((localPayee.CreditorStatus != SDK.DomainServices.Interfaces.CreditorStatus.OnHold) &&
                                    (localPayee.CreditorStatus != status))
                                {
                                    localPayee.CreditorStatus = status;
                                }

                                localPayee.Note = sipsPayee.Message;
                                scope.Service.UpdatePayee(localPayee);
                            }
                        }

                        scope.Completed();
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Refreshes the payments from SIPS.
        /// </summary>
        /// <param name="lastUpdated">The last updated.</param>
        internal Result<DateTime?> RefreshPaymentsFromSips(DateTime? lastUpdated = null)
        {
            // Fetches payments changed since lastUpdated and copies their mapped status and
            // message onto matching local payments in one Modify command. Unlike payees there is
            // no on-hold exception, so the remote status is always applied.
            var result = new Result<DateTime?>();
            var action = "get the payments status Salary Payments";
            Transaction.Command<IPaymentService>(CommandOperation.Modify, result.Validation, scope =>
            {
                var company = Company();
                var datasetGuid = company.GetAssociatedSipsDatasetId();

                List<SipsPaymentDTO> payments = new List<SipsPaymentDTO>();
                try
                {
                    payments = (List<SipsPaymentDTO>)PaymentsServiceAgent.GetPaymentsFromSips(datasetGuid, lastUpdated);
                }
                catch (AuthorisationException authorisationException)
                {
                    // Information - Authorisation 
                    var message = authorisationException.InnerException != null
                        ? authorisationException.InnerException.Message
                        : authorisationException.Message;
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = message,
                        ResultType = ValidationResultType.Information,
                        Id = 1002
                    });
                }
                catch (InternetConnectionUnavailableException cne)
                {
                    // Information - Give user the retry option
                    var message = cne.InnerException != null ? cne.InnerException.Message : cne.Message;
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = message,
                        ResultType = ValidationResultType.Information,
                        Id = 1003
                    });
                }
                catch (Exception ex)
                {
                    var message = ex.InnerException != null ? ex.InnerException.Message : ex.Message;
                    ResultFormatter.Format(result, action, message);
                }

                // Local payments are updated only when the remote call left the validation in a
                // succeeded state.
                if (result.Validation.Succeeded)
                {
                    var localPayments = company.GetPayments(payments.Select(p => p.UUID.ToString("N")).ToList());

                    if (payments != null)
                    {
                        foreach (var sipsPayment in payments)
                        {
                            var localPayment =
                                localPayments.SingleOrDefault(p => p.TypedUID.UUID == sipsPayment.UUID.ToString("N"));

                            if (localPayment != null)
                            {
                                var status = PaymentsServiceDTOMapper.MapStatus(sipsPayment.Status);
                                if (localPayment.Status != status)
                                {
                                    localPayment.Status = status;
                                }

                                localPayment.Message = sipsPayment.Message;
                                scope.Service.UpdatePayment(localPayment);
                            }
                        }

                        scope.Completed();
                    }
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        public IResult<SettingsDTO> GetSettings()
        {
            // Maps the stored payments settings to a DTO.
            Result<SettingsDTO> result = new Result<SettingsDTO>();
            Transaction.Query<ISettingsService>(result.Validation, scope =>
            {
                var settings = scope.Service.GetPaymentsSettings();
                result.Data = DTOMapper.Map<Settings, SettingsDTO>(settings);
            });
            return result;
        }

        /// <summary>
        /// Updates the settings.
        /// </summary>
        /// <param name="settingsDTO">The settings dto.</param>
        public IResult UpdateSettings(CommandOperation operation, SettingsDTO settingsDTO)
        {
            Result result = new Result();
            // The value passed to UpdatePaymentsSettings is the mapping of settingsDTO, not the
            // object read first.
            Transaction.Command<ISettingsService>(operation, result.Validation, scope =>
            {
                var settings = scope.Service.GetPaymentsSettings();
                settings = DTOMapper.Map<Settings, SettingsDTO>(settingsDTO);
                scope.Service.UpdatePaymentsSettings(settings);
                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// Determine if payments have been enabled and associated with a SIPS dataset
        /// </summary>
        /// <returns>A result with a boolean determining if Payments are enabled</returns>
        public IResult<bool> IsPaymentsEnabled()
        {
            // True only when the enabled flag is set and a dataset identifier is stored. An
            // enabled flag with an empty identifier reads as disabled.
            var result = new Result<bool>();
            Transaction.Query<ISettingsService>(result.Validation, scope =>
            {
                var settings = scope.Service.GetPaymentsSettings();
                result.Data = settings.PaymentsEnabled && !string.IsNullOrEmpty(settings.DatasetIdentifier);
            });
            return result;
        }

        /// <summary>
        /// Enable payments with an associated unique dataset identifier provided by Salary Payments
        /// </summary>
        /// <param name="operation">The operation being performed</param>
        /// <param name="datasetIdentifier">The dataset identifier GUID<see cref="Guid"/></param>
        /// <returns>A result specifying validation, if successful payments are associated</returns>
        public IResult EnablePayments(CommandOperation operation, Guid datasetIdentifier)
        {
            // Associates the app with a remote dataset, then records the association locally. When
            // the stored dataset id changes, a second phase reruns create-or-update for employees
            // linked to existing payees, in its own command after the first.
            var result = new Result();
            ICollection<Payee> toUpdate = null;
            string companyIdentifier = null;
            var errors = new Dictionary<Guid, string>();
            Transaction.Command<ISettingsService>(operation, result.Validation, scope =>
            {
                // The remote association is tried first. On false, any agent errors become
                // entries; with no errors, a fixed message about another application is added.
                if (PaymentsServiceAgent.AssociateAppWithDataset(datasetIdentifier, errors))
                {
                    var oldDataId = scope.Service.GetPaymentsSettings().DatasetIdentifier;

                    // Once the associate has succeeded, update the dataset ID locally
                    toUpdate = Company().GetPayees();

                    scope.Service.UpdatePaymentsDatasetAssociation(datasetIdentifier);
                    scope.Completed();

                    // if the dataset has been changed
                    if (string.Compare(oldDataId, datasetIdentifier.ToString("N"), true) != 0)
                    {
                        companyIdentifier = scope.Service.GetPaymentsSettings().CompanyIdentifier;
                    }
                }
                else if (errors.Any())
                {
                    foreach (var kvp in errors)
                    {
                        result.Validation.Add(new ValidationResultClientImpl
                        {
                            Description = kvp.Value
                        });
                    }
                }
                else
                {
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = "This company is already associated with another application. Please select another company to link to."
                    });
                }
            });


            if ((toUpdate != null) && (toUpdate.Count > 0) && !string.IsNullOrEmpty(companyIdentifier))
            {
                // Payee UUIDs in "N" format are passed to GetEmployees as strings with duplicates
                // removed. Payees without a UUID are skipped.
                var uuids = toUpdate.Where(p => p.UUID.HasValue).Select(p => p.UUID.Value.ToString("N")).Distinct();
                var employees = Company().GetEmployees(uuids.ToArray());

                if ((employees != null) && (employees.Count > 0))
                {
                    // The inner command uses its own result, so its validation entries are not
                    // copied into the returned result. The helper gets true as its third flag
                    // here, unlike the false used elsewhere.
                    Result innerResult = new Result();
                    Transaction.Command<IPayeeService>(operation, innerResult.Validation, scope =>
                    {
                        foreach (var employee in employees)
                        {
                            PayeeCreationHelper.CreateOrUpdatePayee(State, scope.Service, employee, null, null, true, false);
                        }
                        scope.Completed();
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// Disable payments so they cannot be issued
        /// </summary>
        /// <param name="operation">The operation being performed</param>
        /// <returns>A result specifying validation</returns>
        public IResult DisablePayments(CommandOperation operation)
        {
            // Clears the agent's authorisation, then removes the local dataset association in the
            // same command. The bool returned by ClearAuthorisationManager is not checked.
            var result = new Result();
            Transaction.Command<ISettingsService>(operation, result.Validation, scope =>
            {
                ClearAuthorisationManager();
                scope.Service.UpdatePaymentsDatasetAssociation(null);
                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// Is AppServicePayments authorised to communicate with SIPS
        /// </summary>
        /// <returns>A result with boolean of if a refresh token is present, if true authorised</returns>
        public IResult<bool> IsAuthorised()
        {
            // Asks the agent directly, with no transaction and no exception handling.
            return new Result<bool> { Data = PaymentsServiceAgent.IsAuthorised() };
        }

        /// <summary>
        /// Clears the authorisation manager.
        /// </summary>
        public IResult<bool> ClearAuthorisationManager()
        {
            return new Result<bool> { Data = PaymentsServiceAgent.ClearAuthorisationManager() };
        }

        /// <summary>
        /// Gets the UUID of the current user
        /// </summary>
        public string UserUuid
        {
            get
            {
                // Falls back to the user name when the token has no UUID. The constructor hands
                // this value to the user id provider.
                var token = Token;
                return token.UserUUID ?? token.UserName;
            }
        }

        /// <summary>
        /// Clears the authorisation access tokens.
        /// </summary>
        public IResult ClearAuthorisationAccessTokens()
        {
            // Any exception from the agent becomes an Information entry carrying only the outer
            // message. The null check creates a CommandResults collection when the result has
            // none.
            var result = new Result();
            try
            {
                PaymentsServiceAgent.ClearAccessTokens();
            }
            catch (Exception ex)
            {
                if (result.Validation == null)
                {
                    result.Validation = new CommandResults();
                }

                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = ex.Message,
                    ResultType = ValidationResultType.Information
                });
            }

            return result;
        }

        /// <summary>
        /// Points added for each matching element in GetSuggestedEmployeePayeeMatches. First name,
        /// last name, sort code and account number each give 25, for a highest total of 100.
        /// </summary>
        private static readonly int _percentage = 25;
    }
}
