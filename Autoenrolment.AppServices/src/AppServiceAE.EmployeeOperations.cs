/*
 * Exposes the autoenrolment app service's employee operations. Queries and commands each load the
 * current company through AEServicesDataProxy, act inside a Transaction.Query or
 * Transaction.Command delegate, and return a Result object. That Result is created before the
 * transaction with a default Data value and its Validation is handed to the transaction. Read
 * methods map domain employees, pensions and schemes to DTOs through DTOMapper, and command
 * methods call scope.Completed only after the service call returns.
 * GetAllActiveHillValleyEmployees filters the output of GetAllHillValleyEmployees, and
 * GetMaxRefundAmounts relies on GetPensionSchemes to decide which pensions count.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices, IAccessRightsOperations, IAppServiceAE
    {
        /// <summary>
        /// Returns every employee of the current company, passing null as the reference filter,
        /// which is also what GetEmployees passes when it receives a null array. The whole
        /// collection is mapped in one call, so PensionScheme and Validators are not set explicitly
        /// here as they are in GetEmployees.
        /// </summary>
        public IResult<ICollection<EmployeeDTO>> GetAllEmployees()
        {
            // Data starts as an empty collection so callers get an empty list, not null, if the
            // query delegate never assigns it.
            var result = new Result<ICollection<EmployeeDTO>> {
                Data = new Collection<EmployeeDTO>() };

            Transaction.Query<IEmployeeService>(result.Validation, delegate (
                IQueryScope<IEmployeeService> scope)
            {
                var company = AEServicesDataProxy.GetCompany();
                var employees = scope.Service.GetAllEmployeesWithPensionSchemes(company, null);
                result.Data = DTOMapper.Map<EmployeeAssessment, EmployeeDTO>(employees);
            });
            return result;
        }

        /// <summary>
        /// Loads the company's HillValley employees and maps each one together with its qualifying
        /// pension schemes.
        /// </summary>
        public IResult<ICollection<HillValleyEmployeeDTO>> GetAllHillValleyEmployees()
        {
            var result = new Result<ICollection<HillValleyEmployeeDTO>>
            {
                Data = new Collection<HillValleyEmployeeDTO>()
            };

            Transaction.Query<IEmployeeService>(result.Validation, delegate (
                IQueryScope<IEmployeeService> scope)
            {
                var company = AEServicesDataProxy.GetCompany();
                ICollection<HillValleyEmployee> employees = scope.Service.GetAllEmployeesForHillValley(company,null);
                // DTOs are gathered in a local collection and assigned only after the loop, so a
                // failure partway through leaves result.Data as the initial empty collection
                // instead of a partial list.
                var hillValleyEmployees = new Collection<HillValleyEmployeeDTO>();

                foreach (var employee in employees)
                {
                    var hillValleyEmployee = DTOMapper.Map<HillValleyEmployee, HillValleyEmployeeDTO>(employee);
                    // The qualifying schemes are mapped with their own type pair and assigned
                    // after the single-object map, replacing whatever that map left in
                    // EmployeeQualifyingSchemes.
                    hillValleyEmployee.EmployeeQualifyingSchemes = DTOMapper.Map<HillValleyEmployeePension, EmployeePensionDTO>(employee.EmployeeQualifyingSchemes);
                    hillValleyEmployees.Add(hillValleyEmployee);
                }

                result.Data = hillValleyEmployees;

            });
            return result;
        }

        /// <summary>
        /// An active employee is one whose WorkEndDate is null; the data comes from
        /// GetAllHillValleyEmployees rather than a separate query.
        /// </summary>
        public IResult<ICollection<HillValleyEmployeeDTO>> GetAllActiveHillValleyEmployees()
        {
            var hillValleyEmployees = new Result<ICollection<HillValleyEmployeeDTO>>
            {
                Data = new Collection<HillValleyEmployeeDTO>()
            };

            IResult<ICollection<HillValleyEmployeeDTO>> employeesResult = GetAllHillValleyEmployees();

            // Any failure of the inner call is reported with this one generic message; the inner
            // validation entries are not copied across, and Data stays an empty collection.
            if (!employeesResult.Validation.Succeeded || employeesResult.Data == null)
            {
                hillValleyEmployees.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "Failed to retrieve employee data"
                });
                return hillValleyEmployees;
            }

            // For example, three employees of whom one has a WorkEndDate give a list of two.
            // ToList materialises the filter so the result does not re-run the query when
            // enumerated.
            hillValleyEmployees.Data = employeesResult.Data.Where(e => e.WorkEndDate == null).ToList();

            return hillValleyEmployees;
        }

        /// <summary>
        /// With a params array, a call with no arguments gives an empty array, not null, so an
        /// empty list goes to the service. Null reaches the service only when a caller passes null
        /// explicitly.
        /// </summary>
        public IResult<ICollection<EmployeeDTO>> GetEmployees(params int[] employeeReference)
        {
            var result = new Result<ICollection<EmployeeDTO>>
            {
                Data = new Collection<EmployeeDTO>()
            };

            Transaction.Query<IEmployeeService>(result.Validation, delegate (
                IQueryScope<IEmployeeService> scope)
            {
                var company = AEServicesDataProxy.GetCompany();

                var employees = scope.Service.GetAllEmployeesWithPensionSchemes(
                        company,
                        employeeReference != null ? new List<int>(employeeReference) : null);

                var employeeDtos = new Collection<EmployeeDTO>();

                foreach (var employee in employees)
                {
                    var employeeDto = DTOMapper.Map<EmployeeAssessment, EmployeeDTO>(employee);
                    employeeDto.PensionScheme = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(employee.PensionScheme);
                    // Validators are built from both the mapped DTO and the domain assessment, so
                    // they must be computed after the DTO and its PensionScheme are set.
                    employeeDto.Validators = GetValidators(employeeDto, employee);
                    employeeDtos.Add(employeeDto);
                }

                result.Data = employeeDtos;
            });
            return result;
        }

        /// <summary>
        /// maxLength is passed unchanged to the service together with the payroll IDs. Unlike
        /// GetEmployees, Validators are not filled in.
        /// </summary>
        public IResult<ICollection<EmployeeDTO>> GetEmployeesWithPayId(int maxLength, params string[] payrollId)
        {
            var result = new Result<ICollection<EmployeeDTO>>
            {
                Data = new Collection<EmployeeDTO>()
            };

            // A null or empty payroll ID list skips the query entirely and returns an empty
            // collection with no validation entry.
            if (payrollId != null && payrollId.Length != 0)
            {
                Transaction.Query<IEmployeeService>(result.Validation, delegate (
                        IQueryScope<IEmployeeService> scope)
                {
                    var company = AEServicesDataProxy.GetCompany();
                    var employees = scope.Service.GetAllEmployeesWithPensionSchemes(
                            company,
                            maxLength,
                            new List<string>(payrollId));

                    var employeeDtos = new Collection<EmployeeDTO>();

                    foreach (var employee in employees)
                    {
                        var employeeDto = DTOMapper.Map<EmployeeAssessment, EmployeeDTO>(employee);
                        employeeDto.PensionScheme = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(employee.PensionScheme);
                        employeeDtos.Add(employeeDto);
                    }

                    result.Data = employeeDtos;
                });
            }
            return result;
        }

        /// <summary>
        /// Sums the refund amounts allowed for an employee's active qualifying pensions and writes
        /// them onto the caller's DTO. When no employee matches, Data stays a fresh PDXOptOutDTO,
        /// not the one passed in.
        /// </summary>
        public IResult<PDXOptOutDTO> GetMaxRefundAmounts(PDXOptOutDTO pdxOptOutDto)
        {
            // Initialise the client result
            var result = new Result<PDXOptOutDTO> { Data = new PDXOptOutDTO() };

            Transaction.Query<IEmployeeService>(result.Validation, delegate (IQueryScope<IEmployeeService> scope)
            {
                var company = AEServicesDataProxy.GetCompany();

                // Payroll IDs are compared case-insensitively, and the first match in the
                // service's order wins.
                IEmployee employee = scope.Service.GetAllEmployeesWithBasicInformation(company, null)
                                            .FirstOrDefault(e => string.Compare(e.PayrollId, pdxOptOutDto.PayrollId, true) == 0);

                if (employee != null)
                {
                    double employeeRefund = 0;
                    double employerRefund = 0;

                    ICollection<EmployeePension> activeSchemes = employee.Navigation.Pensions();

                    if (activeSchemes != null)
                    {

                        // This fetches the schemes for the employee's client identifier; it is
                        // used only as a filter on which pensions count.
                        IResult<ICollection<PensionSchemeDTO>> schemes = this.GetPensionSchemes(IdentificationMapper.IdToClient(employee.UID, null));
                        
                        // If the scheme lookup fails, both totals stay 0 and are still written to
                        // the DTO below.
                        if(schemes.Validation.Succeeded)
                        { 
                            // A pension counts only if LeftScheme is unset and its SchemeReference
                            // appears in the fetched schemes. For example, with three pensions
                            // where one has left and one's scheme is not in the list, only one is
                            // summed.
                            var activeQualifiedPensions = activeSchemes.Where(aep => !aep.LeftScheme.HasValue)
                                                                    .Where(activeEmpPension => schemes.Data.Any(s => s.Reference == activeEmpPension.TypedUID.SchemeReference));
                            
                            // Calculate the refunds
                            foreach (EmployeePension pension in activeQualifiedPensions)
                            {
                                double maxEmployerRefund, maxEmployeeRefund;

                                // The service reports the per-pension maxima through out
                                // parameters, which are added to the running totals. For example,
                                // amounts of 40 and 25 for the employee and 60 and 0 for the
                                // employer give 65 and 60.
                                scope.Service.GetEligibleRefundAmounts(employee, (EmployeePensionIdentifier)pension.UID, out maxEmployeeRefund, out maxEmployerRefund);

                                employeeRefund += maxEmployeeRefund;
                                employerRefund += maxEmployerRefund;
                            }
                        }
                    }

                    // The incoming DTO is changed in place and returned as Data, so the caller's
                    // object carries the new totals.
                    pdxOptOutDto.MaxEmployeeRefund = employeeRefund;
                    pdxOptOutDto.MaxEmployerRefund = employerRefund;
                    result.Data = pdxOptOutDto;
                }
            });

            return result;
        }

        /// <summary>
        /// A reference of 0 or below returns an empty list without opening a query.
        /// </summary>
        public IResult<List<EmployeePensionDTO>> GetEmployeePensionSchemes(int employeeReference)
        {
            var result = new Result<List<EmployeePensionDTO>> { Data = new List<EmployeePensionDTO>() };

            if (employeeReference > 0)
            {
                Transaction.Query<IEmployeeService>(result.Validation, delegate (
                        IQueryScope<IEmployeeService> scope)
                {
                    var company = AEServicesDataProxy.GetCompany();
                    // The employee is looked up through company navigation; the scoped service is
                    // not used in this method.
                    var employee = company.Navigation.Employee(employeeReference);

                    if (employee != null)
                    {
                        var schemes = employee.Navigation.Pensions();

                        if (schemes != null && schemes.Any())
                        {
                            var schemeDtos = DTOMapper.Map<EmployeePension, EmployeePensionDTO>(schemes);
                            if(schemeDtos != null)
                            {
                                // AddRange appends to the list created at the start, so Data is
                                // never replaced, only extended.
                                result.Data.AddRange(schemeDtos.ToList());
                            }

                        }
                    }
                });
            }
            return result;
        }

        /// <summary>
        /// Builds a map from each found employee's reference to the company qualifying schemes they
        /// are still members of.
        /// </summary>
        public IResult<Dictionary<int, List<PensionSchemeDTO>>> GetCompanySchemesAssignedToEmployees(
            params int[] employeeReference)
        {
            var result = new Result<Dictionary<int, List<PensionSchemeDTO>>> { Data = new Dictionary<int, List<PensionSchemeDTO>>() };

            if (employeeReference != null && employeeReference.Any())
            {
                Transaction.Query<IEmployeeService>(result.Validation, delegate (
                        IQueryScope<IEmployeeService> scope)
                {
                    var company = AEServicesDataProxy.GetCompany();
                    var companyPensionSchemes = company.Navigation.QualifyingPensionSchemes();
                    var employees = company.Navigation.Employees(employeeReference);

                    foreach (var employee in employees)
                    {
                        // Every employee found gets an entry, even one with no active schemes.
                        // Dictionary.Add throws if two returned employees share the same
                        // Reference.
                        result.Data.Add(employee.TypedUID.Reference, new List<PensionSchemeDTO>());
                        foreach (var scheme in employee.Navigation.Pensions().Where(s => !s.LeftScheme.HasValue))
                        {
                            // An active pension is matched to a company qualifying scheme by
                            // Reference; when no scheme matches, FirstOrDefault supplies null to
                            // the mapper.
                            var pensionSchemeDto = DTOMapper.Map<PensionScheme, PensionSchemeDTO>(companyPensionSchemes.FirstOrDefault(cs => cs.Reference == scheme.Reference));
                            // Pensions whose mapped DTO is null are left out, so an employee's
                            // list can be shorter than their active pensions.
                            if (pensionSchemeDto != null)
                            {
                                result.Data[employee.TypedUID.Reference].Add(pensionSchemeDto);
                            }
                        }
                    }
                });
            }
            return result;
        }

        /// <summary>
        /// Only the first employee returned by the service is mapped, even when several references
        /// are given. An empty match leaves the initial blank EmployeeDTO.
        /// </summary>
        public IResult<EmployeeDTO> GetEmployee(params int[] employeeReference)
        {
            var result = new Result<EmployeeDTO> { Data = new EmployeeDTO() };

            if (employeeReference != null && employeeReference.Length != 0)
            {
                Transaction.Query<IEmployeeService>(result.Validation, delegate (
                        IQueryScope<IEmployeeService> scope)
                {
                    var company = AEServicesDataProxy.GetCompany();
                    var employees = scope.Service.GetAllEmployeesWithPensionSchemes(company, new List<int>(employeeReference));

                    if (employees.Count > 0)
                    {
                        result.Data = DTOMapper.Map<EmployeeAssessment, EmployeeDTO>(employees.ToList()[0]);
                    }
                });
            }
            return result;
        }

        /// <summary>
        /// Runs under the caller's CommandOperation and marks the given scheme for opt-in for all
        /// listed employees in a single service call.
        /// </summary>
        public IResult MarkSchemeForOptIn(CommandOperation operation, int schemeRef, params int[] employeeReference)
        {
            var result = new Result();

            Transaction.Command<IAssessmentService>(
                        operation,
                        result.Validation,
                        delegate (ICommandScope<IAssessmentService> scope)
                        {
                            var company = AEServicesDataProxy.GetCompany();
                            var employees = company.Navigation.Employees(employeeReference);
                            var pension = company.Navigation.PensionScheme(schemeRef);
                            scope.Service.MarkSchemeForOptIn(pension.TypedUID, employees);
                            // Reached only if the service call returns without throwing, so a
                            // failed call leaves the scope not completed.
                            scope.Completed();
                        });

            return result;
        }

        /// <summary>
        /// Same flow as MarkSchemeForOptIn, but the service call marks the scheme for
        /// autoenrolment.
        /// </summary>
        public IResult MarkSchemeForAutoEnrolment(CommandOperation operation, int schemeRef, params int[] employeeReference)
        {
            var result = new Result();

            Transaction.Command<IAssessmentService>(
                        operation,
                        result.Validation,
                        delegate (ICommandScope<IAssessmentService> scope)
                        {
                            var company = AEServicesDataProxy.GetCompany();
                            var employees = company.Navigation.Employees(employeeReference);
                            var pension = company.Navigation.PensionScheme(schemeRef);
                            scope.Service.MarkSchemeForAutoEnrolment(pension.TypedUID, employees);
                            scope.Completed();
                        });

            return result;
        }

        /// <summary>
        /// pensionSchemeId is used as the scheme reference for the navigation lookup, and
        /// forceDelete is passed to the service unchanged.
        /// </summary>
        public IResult DeleteAutoEnrolmentRecord(CommandOperation operation, int pensionSchemeId, int enrolmentType, bool forceDelete, params int[] employeeReference)
        {
            var result = new Result();

            Transaction.Command<IAssessmentService>(
                        operation,
                        result.Validation,
                        delegate (ICommandScope<IAssessmentService> scope)
                        {
                            var company = AEServicesDataProxy.GetCompany();
                            var employees = company.Navigation.Employees(employeeReference);
                            var pension = company.Navigation.PensionScheme(pensionSchemeId);
                            // The int is cast straight to EmployeeAutoEnrolmentType; a C# enum
                            // cast does no range check, so the value must match a defined member.
                            scope.Service.DeleteAutoEnrolmentRecord(pension.TypedUID, (EmployeeAutoEnrolmentType)enrolmentType, forceDelete, employees);
                            scope.Completed();
                        });
            return result;
        }

        /// <summary>
        /// Data is an int and defaults to 0 when the query does not assign it.
        /// </summary>
        public IResult<int> GetEmployeeLatestEnrolmentType(int employeeRef, int pensionRef)
        {
            var result = new Result<int>();

            Transaction.Query<IAssessmentService>(
                        result.Validation,
                        delegate (IQueryScope<IAssessmentService> scope)
                        {
                            var company = AEServicesDataProxy.GetCompany();
                            var employee = company.Navigation.Employee(employeeRef);
                            // The scheme identifier is built from the reference alone rather than
                            // loaded from the company, so only PensionReference is set on it.
                            var scheme = new PensionSchemeIdentifier
                            {
                                PensionReference = pensionRef
                            };

                            result.Data = scope.Service.EmployeesLatestEnrolmentType(employee, scheme);

                        });

            return result;
        }

        /// <summary>
        /// A null activeMembership is passed through to the service unchanged; the scheme
        /// identifier is built from the reference only, as in GetEmployeeLatestEnrolmentType.
        /// </summary>
        public IResult SetActiveMembershipAchieved(CommandOperation operation, DateTime? activeMembership, int employeeRef, int schemeRef)
        {
            var result = new Result();

            Transaction.Command<IAssessmentService>(
                        operation,
                        result.Validation,
                        delegate (ICommandScope<IAssessmentService> scope)
                        {
                            var company = AEServicesDataProxy.GetCompany();
                            var employee = company.Navigation.Employee(employeeRef);
                            var scheme = new PensionSchemeIdentifier
                            {
                                PensionReference = schemeRef
                            };

                            scope.Service.SetEmployeeActiveMembershipAchieved(activeMembership, employee, scheme);
                            scope.Completed();
                        });

            return result;
        }

    }
}
