/*
 * Keeps an external employment service in line with payroll employees and can remove employees or
 * services from it. Payroll employees are read through the company navigation and mapped to
 * Employment objects. Each entry point creates a bearer token if none is given, then builds an
 * employment service from the factory, passing it the result's Validation collection; the checks
 * after service calls read that same collection. An insert or update first removes
 * WorkplaceView-only service entries whose email clashes with a payroll employee, then updates
 * changed employees and inserts missing ones. Deletions are followed by a polling wait until the
 * service no longer reports them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ESSClient.Model;
using ExportDocuments.AppServices.Helpers;
using ExportDocuments.AppServices.Interfaces;
using ExportDocuments.AppServices.Operations.Utilities;
using ExportDocuments.AppServices.RequestCommands;
using ExportDocuments.AppServices.Service.ESS;
using ExportDocuments.AppServices.Service.ESS.Interfaces;
using ExportDocuments.DomainServices.Interfaces.DataProxies;
using ExportDocuments.DomainServices.Interfaces.DataProxies.Navigation;
using ExportDocuments.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using Common.Services.Extensions;
using Newtonsoft.Json;
using EmployeeOnlineReportsSettings = ExportDocuments.DomainServices.Projections.EmployeeOnlineReportsSettings;

namespace ExportDocuments.AppServices.Operations
{
    public class EmployeeImplementation
    {
        private readonly IBearerTokenHelpers _bearerTokenHelper;
        /// <summary>
        /// First poll delay in milliseconds; it doubles each pass, giving sleeps of 500, 1000, 2000
        /// and 4000.
        /// </summary>
        private const int InitialWaitTime = 500;
        /// <summary>
        /// The loop stops once the summed delay reaches this value. It is checked before each
        /// sleep, so totals of 0, 500, 1500 and 3500 all pass and the last sleep brings the total
        /// to 7500, past this limit.
        /// </summary>
        private const int MaxWaitTime = 7000;
        /// <summary>
        /// Default factory for the employment service; the last argument is the suppress-emails
        /// flag. The constructor swaps it only when a non-null factory is passed.
        /// </summary>
        private Func<IValidationCollection, Company, IToken, IProfiler, bool, IEmploymentService> EmploymentServiceFunc = (log, company, a, c, _suppressEmails) => new EmploymentService(log, company, a, c, _suppressEmails);

        internal EmployeeImplementation(IExternalServiceProvider externalServiceProvider, IToken token, IDomainServiceInvoker transaction, IExportDocumentsServicesDataProxy exportDocumentsDataProxy, IProfiler profiler, IRepositoryManager abstractManager, Func<IValidationCollection, Company, IToken, IProfiler, bool, IEmploymentService> employmentServiceFunc = null)
        {
            ExternalServiceProvider = externalServiceProvider;
            Token = token;
            Transaction = transaction;
            ExportDocumentsDataProxy = exportDocumentsDataProxy;
            Profiler = profiler;
            AbstractManager = abstractManager;
            // The navigation is taken once, here; the methods below call GetCompany again for the
            // company details they send to the service.
            this.Navigation = exportDocumentsDataProxy.GetCompany().Navigation;
            _bearerTokenHelper = new BearerTokenHelpers(token, profiler);
            if (employmentServiceFunc != null)
            {
                this.EmploymentServiceFunc = employmentServiceFunc;
            }
        }

        private ICompanyNavigation Navigation { get; }

        protected IExternalServiceProvider ExternalServiceProvider { get; set; }
        protected IToken Token { get; set; }
        public IDomainServiceInvoker Transaction { get; protected set; }
        protected IExportDocumentsServicesDataProxy ExportDocumentsDataProxy { get; set; }
        protected IProfiler Profiler { get; set; }
        protected IRepositoryManager AbstractManager { get; set; }

        /// <summary>
        /// Departments and cost centres are loaded for the whole company, while hosting settings
        /// and bank details are loaded only for the given references. Each employee returned by
        /// EssEmployees is then mapped with those lookups, so a reference that matches no employee
        /// simply produces no entry.
        /// </summary>
        public List<Employment> GetEmployments(List<int> employeeReferences)
        {
            var employees = Navigation.EssEmployees(employeeReferences.ToArray());
            var allDepartments = Navigation.Departments();
            var allCostCentres = Navigation.CostCentres();
            var allHosting = Navigation.EmployeeOnlineReportsSettings(employeeReferences.ToArray());
            var employeeBankAccounts = Navigation.EssEmployeeBankDetails(employeeReferences.ToArray());

            return employees.Select(p => ProjectionMapper.Map(p, allCostCentres, allDepartments, allHosting, employeeBankAccounts)).ToList();
        }

        public IResult DeleteEmployees(DeleteEmployeesRequestDto deleteEmployeesDto, string accessToken = null)
        {
            var validationResult = new Result();
            var companyDetails = ExportDocumentsDataProxy.GetCompany();
            var employmentService = EmploymentServiceFunc(validationResult.Validation, companyDetails, Token, Profiler, false);

            // The token here is created from CompanyUid, while the insert overloads create it from
            // CompanyUidForService.
            if (string.IsNullOrEmpty(accessToken))
            {
                accessToken = _bearerTokenHelper.CreateBearerToken(companyDetails.CompanyUid, validationResult.Validation);
            }

            // A failed token request leaves errors in the result, so nothing is deleted and those
            // errors are returned.
            if (validationResult.Success())
            {
                var serviceEmployees = employmentService.GetEmployments(accessToken, companyDetails.CompanyUidForService);

                if (serviceEmployees == null || validationResult.Fail())
                {
                    return validationResult;
                }

                // A reference with no matching service employee adds an error, but the loop goes
                // on, so the other employees are still deleted and the result fails as well.
                foreach (var reference in deleteEmployeesDto.EmployeeReferencesToDelete)
                {
                    var serviceEmployee = serviceEmployees.FirstOrDefault(y => string.Compare(y.Reference, reference.ToString(), true) == 0);
                    if (serviceEmployee == null)
                    {
                        validationResult.Validation.Add(new RequestCommands.ValidationResult { Description = $"Employee reference {reference} not found on payroll database" });
                    }
                    else
                    {
                        // Every registered service is removed before the employment itself.
                        foreach (var registeredService in serviceEmployee.Services)
                        {
                            employmentService.RemoveEmploymentService(serviceEmployee, accessToken, companyDetails.CompanyUidForService, registeredService);
                        }
                        employmentService.RemoveEmployment(serviceEmployee, accessToken, companyDetails.CompanyUidForService);
                    }
                }

                // Deferred query: it runs again on each poll. References are compared as text
                // with case ignored, as in the lookup above.
                var serviceEmployeesToDelete = serviceEmployees
                    .Where(e => deleteEmployeesDto.EmployeeReferencesToDelete.Any(r => string.Compare(e.Reference, r.ToString(), true) == 0));

                // Blocks the calling thread for up to about 7.5 seconds. It returns without any
                // error if some employments still exist when time runs out.
                WaitForEmploymentsToBeDeleted(employmentService, companyDetails, accessToken, serviceEmployeesToDelete);
            }

            return validationResult;
        }

        /// <summary>
        /// A service employee conflicts when some payroll employee has a different Id, case
        /// ignored, but the same non-empty email, case ignored. For example, payroll Id A1 and
        /// service Id B2 with the same email make B2 a conflict. B2 is removed only if
        /// WorkplaceView is its only service.
        /// </summary>
        private void FixConflictingWvEmployees(IReadOnlyCollection<Employment> payrollEmployees, IEnumerable<Employment> serviceEmployees, IEmploymentService employmentService, IResult result, Company company, string accessToken = null)
        {
            var conflictingServiceEmployees = serviceEmployees
                .Where(serviceEmployment => (payrollEmployees
                    .FirstOrDefault(payrollEmployment =>
                                        string.Compare(payrollEmployment.Id, serviceEmployment.Id, StringComparison.OrdinalIgnoreCase) != 0 &&
                                        !string.IsNullOrEmpty(payrollEmployment.Email) && !string.IsNullOrEmpty(serviceEmployment.Email) &&
                                        string.Compare(payrollEmployment.Email, serviceEmployment.Email, StringComparison.OrdinalIgnoreCase) == 0)) != null).ToList();

            var deleteConflictingServiceEeployees = new List<Employment>();

            foreach (var conflictingServiceEmployee in conflictingServiceEmployees)
            {
                // A null Services list gives a null count, which is not equal to 1, so such
                // entries are never removed.
                if (conflictingServiceEmployee.Services?.Count == 1 && conflictingServiceEmployee.Services[0] == Employment.ServicesEnum.WorkplaceView)
                {
                    deleteConflictingServiceEeployees.Add(conflictingServiceEmployee);
                }
            }
            if (deleteConflictingServiceEeployees.Any())
            {
                foreach (var employment in deleteConflictingServiceEeployees)
                {
                    employmentService.RemoveEmployment(employment, accessToken, company.CompanyUidForService);
                    // The first failed removal returns at once, without waiting for the earlier
                    // removals to finish.
                    if (result.Fail())
                    {
                        return;
                    }
                }

                WaitForEmploymentsToBeDeleted(employmentService, company, accessToken, deleteConflictingServiceEeployees);
            }
        }

        /// <summary>
        /// Polls DoesEmploymentExist with the lowercased Id. Employments reported as gone are kept
        /// in removedEmployments and skipped on later passes. The sequence is enumerated again on
        /// each check, so a deferred query passed in is re-evaluated each time.
        /// </summary>
        private static void WaitForEmploymentsToBeDeleted(IEmploymentService employmentService, Company company, string accessToken,
            IEnumerable<Employment> serviceEmployeesToDelete)
        {
            var removedEmployments = new List<Employment>();
            var delay = InitialWaitTime;
            var totalDelay = 0;
            while (totalDelay < MaxWaitTime && serviceEmployeesToDelete.Except(removedEmployments).Any())
            {
                System.Threading.Thread.Sleep(delay);
                totalDelay += delay;

                foreach (var serviceEmployee in serviceEmployeesToDelete.Except(removedEmployments))
                {
                    if (!employmentService.DoesEmploymentExist(serviceEmployee.Id.ToLowerInvariant(), accessToken, company.CompanyUidForService))
                    {
                        removedEmployments.Add(serviceEmployee);
                    }
                }

                delay *= 2;
            }
        }

        /// <summary>
        /// Conflicts are cleared first because a clashing WorkplaceView-only entry shares an email
        /// with a payroll employee being sent. The payroll list is then split, by Id with case
        /// ignored, into employees missing from the service and employees that already exist there.
        /// The caller's list is changed, because the missing ones are removed from it.
        /// </summary>
        private IResult InsertOrUpdateEmployees(List<Employment> payrollEmployees, IList<Employment> serviceEmployees, IEmploymentService employmentService, IResult result, Company company, string accessToken = null, params EssServices?[] serviceToRegister)
        {
            FixConflictingWvEmployees(payrollEmployees, serviceEmployees, employmentService, result, company, accessToken);
            if (result.Fail())
            {
                return result;
            }

            var insertEmployees = payrollEmployees.Where(x => serviceEmployees.FirstOrDefault(y => string.Compare(y.Id, x.Id, true) == 0) == null).ToList();
            payrollEmployees.RemoveAll(x => insertEmployees.Contains(x));
            foreach (var payrollEmployee in payrollEmployees)
            {
                var serviceEmployee = serviceEmployees.FirstOrDefault(y => String.Compare(y.Id, payrollEmployee.Id, true) == 0);
                if (serviceEmployee == null)
                {//employee definetely does not exist- insert with service
                    insertEmployees.Add(payrollEmployee);
                    continue;
                }

                //employee exists need to check hash and update
                if (serviceEmployee.Hash() != payrollEmployee.Hash())
                {
                    employmentService.UpdateEmployment(payrollEmployee, accessToken, company.CompanyUidForService);

                    // A failed update is retried as an insert after the errors are cleared. If
                    // that insert also fails, the errors are kept.
                    if (result.Fail())
                    {
                        result.Validation.Clear();
                        employmentService.InsertEmployment(payrollEmployee, accessToken, company.CompanyUidForService);
                    }

                    // Each error description gets a first line of the form reference, colon, first
                    // name and surname, followed by the original text. The method then returns, so
                    // the remaining employees are not processed.
                    if (result.Fail())
                    {
                        foreach (var r in result.Validation)
                        {
                            var sb = new StringBuilder();
                            sb.AppendLine(payrollEmployee.Reference + ": " + payrollEmployee.Firstname + " " + payrollEmployee.Surname);
                            sb.Append(r.Description ?? "");
                            r.Description = sb.ToString();
                        }
                        return result;
                    }
                }

                // Only services the existing employee lacks are added. A null entry in
                // serviceToRegister maps to WorkplaceViewWithPayroll.
                if (serviceToRegister != null && serviceToRegister.Length > 0)
                {
                    foreach (var service in serviceToRegister)
                    {
                        var serviceEnum = GetServiceEnum(service);
                        if (!serviceEmployee.Services.Contains(serviceEnum))
                        {
                            employmentService.AddEmploymentService(payrollEmployee, accessToken, company.CompanyUidForService, serviceEnum);
                        }
                    }
                }
            }

            // Employees missing from the service are inserted after all updates are done.
            foreach (var insertEmployee in insertEmployees)
            {
                employmentService.InsertEmployment(insertEmployee, accessToken, company.CompanyUidForService);

                if (result.Fail())
                {
                    // When any error has Id 409, the errors are cleared and an update is tried
                    // instead. Any other insert failure returns at once, without the name prefix.
                    if (result.Validation != null && result.Validation.Any(x => x.Id == 409))
                    {
                        result.Validation.Clear();
                        employmentService.UpdateEmployment(insertEmployee, accessToken, company.CompanyUidForService);
                    }
                    else
                    {
                        return result;
                    }
                }

                // Every requested service is added to an inserted employee, with no check of what
                // it already has.
                if (serviceToRegister != null && serviceToRegister.Length > 0)
                {
                    foreach (var service in serviceToRegister)
                    {
                        var serviceEnum = GetServiceEnum(service);
                        employmentService.AddEmploymentService(insertEmployee, accessToken, company.CompanyUidForService, serviceEnum);
                    }
                }

                // This catches a failure from the fallback update or from adding services,
                // prefixes the errors with the employee's reference and name, and stops.
                if (result.Fail())
                {
                    foreach (var r in result.Validation)
                    {
                        var sb = new StringBuilder();
                        sb.AppendLine(insertEmployee.Reference + ": " + insertEmployee.Firstname + " " + insertEmployee.Surname);
                        sb.Append(r.Description ?? "");
                        r.Description = sb.ToString();
                    }
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the service's current employments and the payroll employees for the references,
        /// then hands both to the shared insert or update logic. A token failure or a null service
        /// list returns the result before any employee is read.
        /// </summary>
        internal IResult InsertOrUpdateEmployees(ICollection<int> employeeReferences, string accessToken = null, bool suppressEmail = false, params EssServices?[] serviceToRegister)
        {
            var result = new Result();
            var companyDetails = ExportDocumentsDataProxy.GetCompany();

            if (string.IsNullOrEmpty(accessToken))
            {
                // A fresh helper is built here instead of using _bearerTokenHelper. The token is
                // requested for CompanyUidForService.
                var bearerToken = new BearerTokenHelpers(Token, Profiler);
                accessToken = bearerToken.CreateBearerToken(companyDetails.CompanyUidForService, result.Validation);
            }

            if (result.Fail())
            {
                return result;
            }


            var employmentService = this.EmploymentServiceFunc(result.Validation, companyDetails, this.Token, this.Profiler, suppressEmail);

            var serviceEmployees = employmentService.GetEmployments(accessToken, companyDetails.CompanyUidForService);

            if (serviceEmployees==null || result.Fail())
            {
                return result;
            }

            var employees = GetEmployments(employeeReferences.ToList());

            foreach (var employee in employees)
            {
                // The NI number is stripped before the hash comparison, so both the comparison and
                // the data sent use the stripped value.
                employee.NiNumber = employee.NiNumber.StripTemporaryNiNumber();
            }

            return InsertOrUpdateEmployees(employees, serviceEmployees, employmentService, result, companyDetails, accessToken, serviceToRegister);
        }

        /// <summary>
        /// Works like the reference overload, except that each employee's email is replaced by the
        /// one supplied in its DTO before syncing.
        /// </summary>
        internal IResult InsertOrUpdateEmployees(ICollection<EmployeesToInsertOrUpdateDto> employeesToInsertOrUpdate, string accessToken = null, bool suppressEmail = false, params EssServices?[] serviceToRegister)
        {
            var result = new Result();
            var companyDetails = ExportDocumentsDataProxy.GetCompany();

            if (string.IsNullOrEmpty(accessToken))
            {
                var bearerToken = new BearerTokenHelpers(Token, Profiler);
                accessToken = bearerToken.CreateBearerToken(companyDetails.CompanyUidForService, result.Validation);
            }

            if (result.Fail())
            {
                return result;
            }

            var employmentService = this.EmploymentServiceFunc(result.Validation, companyDetails, this.Token, this.Profiler, suppressEmail);

            var serviceEmployees = employmentService.GetEmployments(accessToken, companyDetails.CompanyUidForService);

            if (serviceEmployees == null || result.Fail())
            {
                return result;
            }

            var employeeReferences = employeesToInsertOrUpdate.Select(e => e.EmployeeReference).ToList();

            var employees = GetEmployments(employeeReferences);

            foreach (var employee in employeesToInsertOrUpdate)
            {
                // The Select assigns the email as a side effect, and ToList forces it to run;
                // without it nothing would be assigned. This match uses case-sensitive Equals.
                // When two DTOs share a reference, the later one's email wins.
                employees
                    .Where(e => e.Reference.Equals(employee.EmployeeReference.ToString()))
                    .Select(e =>
                    {
                        e.Email = employee.EmailAddress;
                        return e;
                    })
                    .ToList();
            }

            foreach (var employee in employees)
            {
                employee.NiNumber = employee.NiNumber.StripTemporaryNiNumber();
            }

            return InsertOrUpdateEmployees(employees, serviceEmployees, employmentService, result, companyDetails, accessToken, serviceToRegister);
        }

        /// <summary>
        /// Removes only the one mapped service, not the employment. The employees come from payroll
        /// through GetEmployments, not from the service list. A reference missing from payroll adds
        /// an error, and the others are still processed.
        /// </summary>
        public IResult RemoveServiceEmployees(int[] employeeReferences, EssServices essService, string accessToken = null)
        {
            var result = new Result();
            var companyDetails = ExportDocumentsDataProxy.GetCompany();
            var employmentService = this.EmploymentServiceFunc(result.Validation, companyDetails, this.Token, this.Profiler, false);

            var serviceToRegister = GetServiceEnum(essService);

            if (string.IsNullOrEmpty(accessToken))
            {
                accessToken = _bearerTokenHelper.CreateBearerToken(companyDetails.CompanyUid, result.Validation);
            }

            if (result.Success())
            {
                var employees = GetEmployments(employeeReferences.ToList());

                foreach (var reference in employeeReferences)
                {
                    var employee = employees.FirstOrDefault(y => string.Compare(y.Reference, reference.ToString(), true) == 0);
                    if (employee == null)
                    {
                        result.Validation.Add(new RequestCommands.ValidationResult { Description = $"Employee reference {reference} not found on payroll database" });
                    }
                    else
                    {
                        employmentService.RemoveEmploymentService(employee, accessToken, companyDetails.CompanyUidForService, serviceToRegister);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Data is set only when the token was created. On a token failure the result carries the
        /// errors and Data is left unset.
        /// </summary>
        public IResult<IList<ServiceEmployeesDto>> GetServiceEmployees(EssServices serviceToGet, string accessToken = null)
        {
            var result = new Result<IList<ServiceEmployeesDto>>();
            var companyDetails = ExportDocumentsDataProxy.GetCompany();
            var serviceEmployees = new List<ServiceEmployeesDto>();
            if (string.IsNullOrEmpty(accessToken))
            {
                accessToken = _bearerTokenHelper.CreateBearerToken(companyDetails.CompanyUid, result.Validation);
            }

            if (result.Success())
            {
                var employmentService = this.EmploymentServiceFunc(result.Validation, companyDetails, this.Token, this.Profiler, false);
                var employees = employmentService.GetServiceEmployments(accessToken, companyDetails.CompanyUidForService, GetServiceEnum(serviceToGet));
                foreach (var employee in employees)
                {
                    // Name is the first name and surname joined by one space, and Uuid is the
                    // service Id.
                    serviceEmployees.Add(new ServiceEmployeesDto { Uuid = employee.Id, EmailAddress = employee.Email, Name = employee.Firstname + " " + employee.Surname });
                }
                result.Data = serviceEmployees;
                return result;
            }

            return result;
        }

        /// <summary>
        /// A null value, or any value without a case here, maps to WorkplaceViewWithPayroll. P60s
        /// maps to WorkplaceViewWithPayroll as well.
        /// </summary>
        private static Employment.ServicesEnum GetServiceEnum(EssServices? serviceToRegister)
        {
            var serviceEnum = Employment.ServicesEnum.WorkplaceViewWithPayroll; 
            if (serviceToRegister.HasValue)
            {
                switch (serviceToRegister.Value)
                {
                    case EssServices.MyDetails:
                        serviceEnum = Employment.ServicesEnum.MyDetails;
                        break;
                    case EssServices.Payslips:
                        serviceEnum = Employment.ServicesEnum.Payslips;
                        break;
                    case EssServices.P60s:
                        serviceEnum = Employment.ServicesEnum.WorkplaceViewWithPayroll;
                        break;
                    case EssServices.P11d:
                        serviceEnum = Employment.ServicesEnum.P11d;
                        break;
                    case EssServices.WorkplaceViewWithPayroll:
                        serviceEnum = Employment.ServicesEnum.WorkplaceViewWithPayroll;
                        break;
                }
            }

            return serviceEnum;
        }
        
        internal IResult InsertOrUpdateEmployees(int employeeReference, string accessToken = null, bool suppressEmail = false, EssServices? serviceToRegister = null)
        {
            // Passing a null service on would build a one-element params array holding null, which
            // GetServiceEnum maps to WorkplaceViewWithPayroll. This branch sends an empty array
            // instead, so no service is registered.
            if (serviceToRegister == null)
            {
                return this.InsertOrUpdateEmployees(new List<int> { employeeReference }, accessToken, suppressEmail);
            }

            return this.InsertOrUpdateEmployees(new List<int>{employeeReference}, accessToken, suppressEmail, serviceToRegister);
        }
    }
}
