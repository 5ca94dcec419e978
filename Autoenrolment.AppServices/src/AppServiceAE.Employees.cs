/*
 * Employee-level auto-enrolment operations for the application service, each reading the company
 * through AEServicesDataProxy.GetCompany() and navigating to employees, schemes and pay records
 * from it. Reads run inside Transaction.Query and changes inside Transaction.Command, where edits
 * go to State.UnitOfWork and scope.Completed() is called only once the whole batch has been
 * processed. Every public method reports problems through the Validation collection of the Result
 * it returns. The bulk status import loads the company in a query, then in one command applies
 * per-scheme opt-in or enrolment, recomputes the pay-record status, and finally applies the
 * employee-level postponement or opt-out. Its private helpers take that Result by ref, add
 * validation entries to it, and skip any employee that cannot be resolved.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using IValidationResult = SDK.API.Interfaces.IValidationResult;
using AutoEnrolmentStatus = SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus;
using AccessRights = SDK.CrossCutting.AccessRights;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE
    {
        /// <summary>
        /// Runs under an IAssessmentService query scope and returns whatever date the assessment
        /// service reports for this employee and scheme, with the scheme reference wrapped in a
        /// PensionSchemeIdentifier.
        /// </summary>
        public IResult<DateTime?> GetActiveMembershipAchieved(int employeeRef, int schemeRef)
        {
            var result = new Result<DateTime?>();
            Transaction.Query<IAssessmentService>(result.Validation, (scope) =>
            {
                var employee = AEServicesDataProxy.GetCompany().Navigation.Employee(employeeRef);
                var structure = new PensionSchemeIdentifier { PensionReference = schemeRef };
                result.Data = scope.Service.GetEmployeeActiveMembershipAchieved(employee, structure);
            });

            return result;
        }

        /// <summary>
        /// Retrieve all the non UK worker information for all employees.
        /// </summary>
        /// <returns>A list of all non UK worker information for all employees</returns>
        public IResult<ICollection<EmployeeNonUKWorkerDTO>> GetEmployeeNonUKWorkerDetails(bool includeHistoricLeavers = false) => GetEmployeeNonUKWorkerDetails(includeHistoricLeavers, null);

        /// <summary>
        /// employeeReferences is only used when includeHistoricLeavers is true; otherwise every
        /// employee active since the cutoff date is returned and the references are ignored. The
        /// single-argument overload passes null here.
        /// </summary>
        public IResult<ICollection<EmployeeNonUKWorkerDTO>> GetEmployeeNonUKWorkerDetails(bool includeHistoricLeavers = false, params int[] employeeReferences)
        {
            // Data starts as an empty collection, so if the mapping step is not reached, callers
            // get an empty list rather than null.
            var result = new Result<ICollection<EmployeeNonUKWorkerDTO>> { Data = new Collection<EmployeeNonUKWorkerDTO>() };

            Transaction.Query(result.Validation, scope =>
            {
                Company company = AEServicesDataProxy.GetCompany();

                ICollection<EmployeeNonUKWorker> employeeNonUKWorkders = null;

                if (!includeHistoricLeavers)
                {
                    // The cutoff is the TPR staging date, or the current process date when no
                    // staging date is set. If both are null, .Value throws
                    // InvalidOperationException.
                    DateTime _excludeHistoryBefore = (company.TPRStagingDate ?? company.CurrentProcessDate).Value;
                    employeeNonUKWorkders = company.Navigation.EmployeeNonUKWorkerDetailsActiveSinceStagingDate(_excludeHistoryBefore);
                }
                else
                {
                    employeeNonUKWorkders = company.Navigation.AllEmployeeNonUKWorkerDetails(employeeReferences);
                }

                result.Data = DTOMapper.Map<EmployeeNonUKWorker, EmployeeNonUKWorkerDTO>(employeeNonUKWorkders);
            });

            return result;
        }


        /// <summary>
        /// Update the non uk worker status of given employees
        /// </summary>
        /// <param name="operation">The operation that is required (either add/delete)</param>
        /// <param name="employeeDTOs">The employees to update</param>
        public IResult UpdateNonUKWorkerStatus(CommandOperation operation, ICollection<EmployeeNonUKWorkerDTO> employeeDTOs)
        {
            var result = new Result();

            // A null list returns an empty Result straight away, with no validation entry and no
            // transaction.
            if (employeeDTOs != null)
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    // All referenced records are loaded in one navigation call and then matched
                    // per DTO below.
                    int[] references = employeeDTOs.Select(r => r.Reference).ToArray();

                    ICollection<EmployeeNonUKWorker> employeeNonUKWorkerDetails = AEServicesDataProxy.GetCompany().Navigation.AllEmployeeNonUKWorkerDetails(references);

                    foreach (var employeeDTO in employeeDTOs)
                    {
                        // First throws InvalidOperationException if no loaded record has the DTO's
                        // reference.
                        var employeeWithNonUKWorkerStatus = employeeNonUKWorkerDetails.First(e => e.TypedUID.Reference == employeeDTO.Reference);

                        // Only records whose flag actually changes are registered with the unit of
                        // work.
                        if (employeeWithNonUKWorkerStatus.NonUKWorker != employeeDTO.NonUKWorker)
                        {
                            employeeWithNonUKWorkerStatus.NonUKWorker = employeeDTO.NonUKWorker;
                            State.UnitOfWork.Update(employeeWithNonUKWorkerStatus);
                        }
                    }

                    // Reached only after every DTO has been processed, so an exception part-way
                    // through leaves the scope not completed.
                    scope.Completed();
                });
            }

            return result;
        }

        /// <summary>
        /// Returns null Data when applicableDate is missing. Otherwise the tax-period calculator is
        /// built for the tax year containing applicableDate, the employee's own period for that
        /// date is found, and its end date is returned while the start is discarded.
        /// </summary>
        public IResult<DateTime?> GetPRPEndDateForPostponedEmployee(int employeeReference, DateTime? applicableDate)
        {
            var result = new Result<DateTime?>();

            Transaction.Query(result.Validation, scope =>
            {
                if (applicableDate.HasValue)
                {
                    var company = AEServicesDataProxy.GetCompany();
                    var employee = company.Navigation.Employee(new EmployeeIdentifier() { Reference = employeeReference });

                    DateTime start, end;
                    var taxPeriodCalculator = AETaxPeriodCalculator.GetInstance(Company.StartOfTaxYearForDate(applicableDate.Value));

                    employee.GetStartAndEndTaxPeriodDates(taxPeriodCalculator, applicableDate, out start, out end);
                    result.Data = end;
                }
            });

            return result;
        }

        /// <summary>
        /// Gets the current PRP end date for the date provided according to the specified frequency.
        /// </summary>
        /// <param name="period">The pay frequency.</param>
        /// <param name="applicableDate">The date for which to return the current PRP end date.</param>
        /// <returns>The PRP end date, or no value when no date is given.</returns>
        public IResult<DateTime?> GetPRPEndDateForDate(SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod period, DateTime? applicableDate)
        {
            var result = new Result<DateTime?>();
            if (applicableDate.HasValue)
            {
                // Both dates start at MinValue because FindTaxPeriod takes them by ref. If it
                // leaves periodEnd unset, MinValue is what gets returned.
                DateTime periodStart = DateTime.MinValue;
                DateTime periodEnd = DateTime.MinValue;
                var taxPeriodCalculator = AETaxPeriodCalculator.GetInstance(Company.StartOfTaxYearForDate(applicableDate.Value));
                // The API pay-period enum is mapped to the domain enum, which AEDateCalculator
                // then turns into the qualifying earnings period used to locate the tax period.
                QualifyingEarningsPeriod earningsPeriod = AEDateCalculator.EarningsPeriodFromPaymentPeriod(EnumMapper.Map<SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod, SDK.DomainServices.Interfaces.EmployeePaymentPeriod>(period));
                taxPeriodCalculator.FindTaxPeriod(earningsPeriod, applicableDate.Value, ref periodStart, ref periodEnd);

                result.Data = periodEnd;
            }

            return result;
        }

        /// <summary>
        /// Bulk Set Auto Enrolment Status for employees
        /// </summary>
        /// <param name="operation">A defined command operation on the provided employees</param>
        /// <param name="employees">A collection of employees to use the defined operation on</param>
        /// <returns>The result of the operation</returns>
        public IResult SetHillValleyEmployeesAEStatus(CommandOperation operation, ICollection<HillValleyEmployeeDTO> employees)
        {
            // Validation is replaced with a CommandResults so that this method and every helper
            // add to the same collection.
            var result = new Result();
            var results = new CommandResults();
            result.Validation = results;

            if (employees == null)
            {
                results.Add(new ValidationResultClientImpl() { Description = "list is null" });
                return result;
            }

            // The company is fetched in a separate query before the command starts. If it comes
            // back null, no command runs and the result carries only what the query reported.
            Company company = null;
            Transaction.Query(result.Validation, scope =>
            {
                company = AEServicesDataProxy.GetCompany();
            });

            if (company != null)
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    foreach (var employee in employees)
                    {
                        // Employees with no qualifying schemes skip both the per-scheme processing
                        // and the pay-record update, but still go through the employee-level
                        // switch below.
                        if (employee.EmployeeQualifyingSchemes.Any())
                        {
                            foreach (var pension in employee.EmployeeQualifyingSchemes)
                            {
                                //update employee pension details
                                if (pension.AEStatus != AutoEnrolmentStatus.None)
                                {
                                    // Every scheme entry whose status is not None is written back,
                                    // whether or not the switch below acts on it.
                                    State.UnitOfWork.Update(DTOMapper.Map<HillValleyEmployeePension, EmployeePensionDTO>(pension));
                                }

                                // Only OptInScheme and AutoEnrolled trigger further work per
                                // scheme; any other scheme status is stored and nothing more.
                                switch (pension.AEStatus)
                                {
                                    case AutoEnrolmentStatus.OptInScheme:
                                        OptInHillValleyEmployeeOnPension(employee, pension, company, scope, ref result);
                                        break;
                                    case AutoEnrolmentStatus.AutoEnrolled:
                                        EnrolHillValleyEmployeeOnPension(employee, pension, company, scope, ref result);
                                        break;
                                }
                            }

                            // update the employeePay to be joined on pension
                            SetJoinedSchemeEmployeePayValuesStatus(employee, company);
                        }

                        // Applied after the scheme loop. NotSet, EligibleJobholder and Active do
                        // nothing, as does any status not listed here.
                        switch (employee.AEStatus)
                        {
                            case AutoEnrolmentStatus.NotSet:
                            case AutoEnrolmentStatus.EligibleJobholder:
                            case AutoEnrolmentStatus.Active:
                                break;

                            case AutoEnrolmentStatus.Postponed:
                            case AutoEnrolmentStatus.HistoricLeaver:
                                PostponeHillValleyEmployee(employee, company, ref result);
                                break;

                            case AutoEnrolmentStatus.OptOut:
                            case AutoEnrolmentStatus.EnquiryMade:
                                OptOutHillValleyEmployee(employee, company, scope, ref result);
                                break;
                        }
                    }

                    // Completed once for the whole batch, after every employee has been processed.
                    scope.Completed();
                });
            }

            return result;
        }

        /// <summary>
        /// Handles the OptOut and EnquiryMade statuses. If no qualifying scheme has LeftScheme on
        /// or after the staging date, a pension row is created from the DTO's opt-out fields.
        /// Otherwise the scheme that was left most recently is used. Because lifted comparisons
        /// with null yield false, a null TPRStagingDate always sends the employee down the create
        /// path.
        /// </summary>
        private void OptOutHillValleyEmployee(HillValleyEmployeeDTO employee, Company company, ICommandScope scope, ref Result result)
        {
            int schemeReference;
            var e = GetHillValleyEmployee(employee, company, ref result);
            if (e == null)
                return;

            if (!employee.EmployeeQualifyingSchemes.Any(eq => eq.LeftScheme >= company.TPRStagingDate))
            {
                // Creating the row needs both a scheme and a joined date, because the joined date
                // is part of the pension identifier built below.
                if (employee.PensionSchemeToOptOutOf == null || !employee.OptedOutSchemeJoinedDate.HasValue)
                {
                    result.Validation.Add(new ValidationResultClientImpl() { Description = "pension is null" });
                    return;
                }

                schemeReference = employee.PensionSchemeToOptOutOf.Reference;

                var employeePension = new EmployeePension(State)
                {
                    UID = new EmployeePensionIdentifier()
                    {
                        EmployeeReference = employee.Reference,
                        SchemeReference = employee.PensionSchemeToOptOutOf.Reference,
                        JoinedScheme = employee.OptedOutSchemeJoinedDate.Value
                    },
                    LeftScheme = employee.OptOutRequestReceived
                };
                // The new row is registered even when OptOutRequestReceived is null, in which case
                // the opt-out service call below is skipped.
                State.UnitOfWork.Add(employeePension);
            }
            else
            {
                // Descending order puts null LeftScheme values last, and the Any check above
                // guarantees at least one match, so FirstOrDefault is not null here.
                schemeReference = employee.EmployeeQualifyingSchemes.OrderByDescending(p => p.LeftScheme).FirstOrDefault().Reference;
            }

            var pensionScheme = company.Navigation.PensionScheme(new PensionSchemeIdentifier() { PensionReference = schemeReference });
            var optOutService = scope.Services.Get<IOptOutService>();
            if (employee.OptOutRequestReceived != null)
            {
                // The status passed is the employee's own, which on this path is only OptOut or
                // EnquiryMade, mapped to the domain enum.
                optOutService.OptOutHillValleyEmployee(e.TypedUID, pensionScheme.TypedUID, EnumMapper.Map<AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(employee.AEStatus), employee.OptOutRequestReceived.Value, company);
            }
        }

        /// <summary>
        /// Used for both Postponed and HistoricLeaver. Without a PostponementEnd the employee is
        /// looked up and then left unchanged.
        /// </summary>
        private void PostponeHillValleyEmployee(HillValleyEmployeeDTO employee, Company company, ref Result result)
        {
            var e = GetHillValleyEmployee(employee, company, ref result);
            if (e == null)
                return;
            var settings = company.Navigation.AutoEnrolmentSetting();

            if (employee.PostponementEnd != null)
            {
                e.PostponeHillValleyEmployee(company, settings, EnumMapper.Map<AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(employee.AEStatus), employee.PostponementEnd.Value, employee.EligibleJobholderStatusAchieved);
            }
        }

        /// <summary>
        /// Marks the scheme for opt-in from the DTO's joined date, then adds the auto-enrolment
        /// letter for the scheme status. This differs from EnrolHillValleyEmployeeOnPension only in
        /// the Mark call.
        /// </summary>
        private void OptInHillValleyEmployeeOnPension(HillValleyEmployeeDTO employee, EmployeePensionDTO pension, Company company, ICommandScope scope, ref Result result)
        {
            var e = GetHillValleyEmployee(employee, company, ref result);
            if (e == null)
                return;
            var p = company.Navigation.PensionScheme(pension.Reference);

            var assessmentService = scope.Services.Get<IAssessmentService>();

            assessmentService.MarkSchemeForOptIn(p.TypedUID, e, pension.JoinedScheme);
            assessmentService.AddAutoEnrolmentLetterForHillValleyEmployee(e, company, p.TypedUID, EnumMapper.Map<AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(pension.AEStatus));
        }

        /// <summary>
        /// Marks the scheme for auto-enrolment from the DTO's joined date, then adds the same
        /// letter as the opt-in path, keyed by the scheme's status.
        /// </summary>
        private void EnrolHillValleyEmployeeOnPension(HillValleyEmployeeDTO employee, EmployeePensionDTO pension, Company company, ICommandScope scope, ref Result result)
        {
            var e = GetHillValleyEmployee(employee, company, ref result);
            if (e == null)
                return;
            var p = company.Navigation.PensionScheme(pension.Reference);

            var assessmentService = scope.Services.Get<IAssessmentService>();

            assessmentService.MarkSchemeForAutoEnrolment(p.TypedUID, e, pension.JoinedScheme);
            assessmentService.AddAutoEnrolmentLetterForHillValleyEmployee(e, company, p.TypedUID, EnumMapper.Map<AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(pension.AEStatus));
        }

        /// <summary>
        /// Returns null and adds a validation entry when the employee is missing or not registered
        /// with the company; callers then skip that employee.
        /// </summary>
        private IEmployee GetHillValleyEmployee(HillValleyEmployeeDTO dto, Company company, ref Result result)
        {
            var employee = company.Navigation.Employee(new EmployeeIdentifier() { Reference = dto.Reference });

            // The existence check runs in addition to the null check, so an employee that
            // navigation returns but that is not registered with the company is also rejected.
            if (employee == null || !company.Navigation.EmployeeExists(employee.TypedUID))
            {
                result.Validation.Add(new ValidationResultClientImpl() { Description = "Employee cannot be null" });
                return null;
            }

            return employee;
        }

        /// <summary>
        /// Sets the pay record's status from the scheme statuses. One scheme copies its status
        /// directly. With several schemes, AutoEnrolled wins, then EnquiryMade, then OptInScheme,
        /// and anything else gives OptOut. For example, schemes {OptOut, OptInScheme} give
        /// OptInScheme, and {OptOut, None} give OptOut.
        /// </summary>
        private void SetJoinedSchemeEmployeePayValuesStatus(HillValleyEmployeeDTO dto, Company company)
        {
            var employee = company.Navigation.Employee(new EmployeeIdentifier { Reference = dto.Reference });
            // A missing employee or pay record skips the update without adding a validation entry,
            // unlike GetHillValleyEmployee.
            EmployeeAEPay employeePay = employee?.Navigation.AePay();

            if (employeePay != null && dto.EmployeeQualifyingSchemes.Any())
            {
                if (dto.EmployeeQualifyingSchemes.Count == 1)
                {
                    employeePay.AutoEnrolmentStatus = EnumMapper.Map<AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(dto.EmployeeQualifyingSchemes.FirstOrDefault().AEStatus);
                }
                else if (dto.EmployeeQualifyingSchemes.Any(eqs => eqs.AEStatus == AutoEnrolmentStatus.AutoEnrolled))
                {
                    employeePay.AutoEnrolmentStatus = SDK.DomainServices.Interfaces.AutoEnrolmentStatus.AutoEnrolled;
                }
                else if (dto.EmployeeQualifyingSchemes.Any(eqs => eqs.AEStatus == AutoEnrolmentStatus.EnquiryMade))
                {
                    employeePay.AutoEnrolmentStatus = SDK.DomainServices.Interfaces.AutoEnrolmentStatus.EnquiryMade;
                }
                else if (dto.EmployeeQualifyingSchemes.Any(eqs => eqs.AEStatus == AutoEnrolmentStatus.OptInScheme))
                {
                    employeePay.AutoEnrolmentStatus = SDK.DomainServices.Interfaces.AutoEnrolmentStatus.OptInScheme;
                }
                else
                {
                    employeePay.AutoEnrolmentStatus = SDK.DomainServices.Interfaces.AutoEnrolmentStatus.OptOut;
                }

                // The pay record is registered with the unit of work only when one of the branches
                // above has set its status.
                State.UnitOfWork.Update(employeePay);
            }
        }

        /// <summary>
        /// Requires both the add and modify rights for workers opting in to a pension scheme.
        /// </summary>
        [AuthorisationRequired(AccessRights.WorkerOptedInToPensionSchemeAdd, AccessRights.WorkerOptedInToPensionSchemeModify)]
        public IResult OptInEmployees(CommandOperation operation, ICollection<OptInDTO> optIns)
        {
            var result = new Result();
            var results = new CommandResults();
            result.Validation = results;

            // A null list adds one validation entry and returns before anything is processed.
            if (optIns == null)
            {
                results.Add(new ValidationResultClientImpl() { Description = "Employee list is null" });
                return result;
            }

            foreach (var optIn in optIns)
            {
                 // Each opt-in is handed to OptInEmployee with the same operation and the shared
                 // result, so validation entries from every item collect in one place.
                 this.OptInEmployee(operation, optIn, ref result);
            }

            return result;
        }

        /// <summary>
        /// Runs in the caller's scope and does not complete it. The steps, in order: record the
        /// on-payroll auto-enrolment with the notice date, add the joining notice, add the pension
        /// with the flag set to true from the join date, set the status to AutoEnrolled, and add
        /// the enrolment letter.
        /// </summary>
        public void AutoEnroll(ICommandScope scope, IEmployee employee, PensionSchemeIdentifier pensionScheme, Company company, DateTime optInNoticeDate, DateTime joinDate)
        {
            var autoenrolmentService = scope.Services.Get<IAutoenrolmentService>();
            autoenrolmentService.AddEmployeeAutoEnrolment(employee, pensionScheme, optInNoticeDate, EmployeeAutoEnrolmentType.OnPayroll);
            employee.AddWorkerJoiningNotice(optInNoticeDate, pensionScheme);

            var pensionService = scope.Services.Get<IEmployeePensionService>();
            pensionService.AddPension(employee, pensionScheme, company, true, joinDate);

            employee.SetAutoEnrolmentStatus(SDK.DomainServices.Interfaces.AutoEnrolmentStatus.AutoEnrolled);
            employee.AddEnrolmentJobholderLetter(company, pensionScheme, true);
        }

        /// <summary>
        /// Adds the pension with the flag set to false from the join date, then has the employee
        /// join the matching qualifying scheme if one exists. The caller's scope is not completed
        /// here.
        /// </summary>
        public void Join(ICommandScope scope, IEmployee employee, PensionSchemeIdentifier pensionSchemeUid, Company company, DateTime optInNoticeDate, DateTime joinDate)
        {
            var pensionService = scope.Services.Get<IEmployeePensionService>();
            pensionService.AddPension(employee, pensionSchemeUid, company, false, joinDate);

            var scheme = company.Navigation.PensionScheme(pensionSchemeUid.PensionReference);

            employee.JoinQualifyingSchemeIfExists(scheme);
        }
    }
}
