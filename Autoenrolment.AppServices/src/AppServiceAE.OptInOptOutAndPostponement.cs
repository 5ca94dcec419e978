/*
 * Handles opt-in, opt-out and postponement requests for auto-enrolment at the application level.
 * Each method maps client identifiers and API enums to domain types, then reads inside
 * Transaction.Query or changes data inside Transaction.Command, fetching the company again through
 * AEServicesDataProxy.GetCompany within every transaction. Validation messages pile up in the
 * result's Validation collection, which the batch methods share across items. Opt-in and opt-out
 * first check existence in a query and only then open a command, and they attach documentation
 * paths afterwards. Worker postponement is stored as a staging date that is compared with, or
 * offset in whole months from, the TPR staging date in the auto-enrolment settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AccessRights = SDK.CrossCutting.AccessRights;
using WorkerPostponementPeriod = SDK.API.Interfaces.Enumerations.WorkerPostponementPeriod;
using WorkerPostponementType = SDK.API.Interfaces.Enumerations.WorkerPostponementType;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using  Autoenrolment.DomainServices.Specifications;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DataProvision.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using DomainInterface = Autoenrolment.DomainServices.Interfaces;
using AppServices = SDK.AppServices;
using Autoenrolment.DomainServices;
using SDK.API.Interfaces.Enumerations;

namespace Autoenrolment.AppServices
{
    // ReSharper disable once UnusedMember.Global
    public partial class AppServiceAE : BaseAppServices, IAppServiceAE
    {
        /// <summary>
        /// Enrols one employee who has opted in. It validates the input, confirms that the employee
        /// and scheme exist in a read-only query, and then, inside a command, works out the
        /// eligibility date and picks Join or AutoEnroll by job holder status. The result is passed
        /// by ref so that messages join whatever the caller has already collected.
        /// </summary>
        private void OptInEmployee(SDK.API.Interfaces.CommandOperation operation, OptInDTO optIn, ref Result result)
        {
            // Returns before any mapping, so IdToEntity is never called with a missing identifier.
            if (optIn.Employee == null || optIn.PensionScheme == null)
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "Employee or pension UID cannot be null",
                });

                return;
            }

            // The as casts give null when the mapped entity is not an identifier of the expected
            // kind.
            var employeeUid = IdentificationMapper.IdToEntity(optIn.Employee) as EmployeeIdentifier;
            var pensionUid = IdentificationMapper.IdToEntity(optIn.PensionScheme) as PensionSchemeIdentifier;
            // The domain JobHolderStatus chosen here decides both the eligibility date and which
            // enrolment path the switch below takes.
            var jobHolderStatus = EnumMapper.Map<SDK.API.Interfaces.Enumerations.JobHolderStatus, SDK.DomainServices.Interfaces.JobHolderStatus>(optIn.JobHolderStatus);

            // Starts as true, so the method stops with a message if the query lambda never assigns
            // it.
            var nullEmployee = true;
            Transaction.Query(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();

                // Either the employee or the pension scheme missing from the current company is
                // enough to block the opt-in.
                nullEmployee = !company.Navigation.EmployeeExists(employeeUid) || !company.Navigation.PensionSchemeExists(pensionUid);
            });

            if (nullEmployee == true)
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "Employee or pension cannot be null",
                });
                return;
            }

            if (employeeUid == null)
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    
                    Description = "Employee or pension cannot be null",
                });
                return;
            }


            // The company is fetched again inside the command rather than carried over from the
            // earlier query, so the change works on this transaction's own view of the data.
            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var employee = company.Navigation.Employee(employeeUid);
                // The eligibility date is derived from the company's current process date, the
                // status and the opt-in notice date, and it is passed to whichever of Join or
                // AutoEnroll runs.
                var eligibilityDate = employee.OptInJoinDate(company.CurrentProcessDate, jobHolderStatus, optIn.OptInNoticeDate);

                // WillBeAnActiveJobHolder joins the scheme, while IsAnActiveJobHolder and
                // RejoiningAnActiveJobHolder auto-enrol. Any other status throws inside the
                // lambda, so scope.Completed is not reached for that call.
                switch (jobHolderStatus)
                {
                    case SDK.DomainServices.Interfaces.JobHolderStatus.WillBeAnActiveJobHolder:
                    {
                        Join(scope, employee, pensionUid, company, optIn.OptInNoticeDate, eligibilityDate);
                        break;
                    }
                    case SDK.DomainServices.Interfaces.JobHolderStatus.IsAnActiveJobHolder:
                    case SDK.DomainServices.Interfaces.JobHolderStatus.RejoiningAnActiveJobHolder:
                    {
                        AutoEnroll( scope, employee, pensionUid, company, optIn.OptInNoticeDate, eligibilityDate);
                        break;
                    }
                    default:
                    {
                        throw new Exception();
                    }
                }

                scope.Completed();
            });

            // Documentation paths are added only when validation succeeded and the operation is
            // AllowInvalid. The cast throws InvalidCastException unless the Validation object
            // really is a CommandResults.
            if (result.Validation.Succeeded && operation == CommandOperation.AllowInvalid)
            {
                var commandResults = (CommandResults)result.Validation;
                // Passed by ref because AddDocumentationFilePaths takes its results that way.
                AddDocumentationFilePaths(optIn.OptionalDocumentationFilePaths, employeeUid, ref commandResults);
            }

        }
        
        /// <summary>
        /// Data is preset to false, so a query that fails before assigning it reports that the
        /// employee has not opted in.
        /// </summary>
        public IResult<bool> HasOptedInInPrevious12Months(IClientIdentifier employeeId)
        {
            var result = new Result<bool>
            {
                Data = false
            };
            var employeeUid = IdentificationMapper.IdToEntity(employeeId) as EmployeeIdentifier;

            Transaction.Query(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var employee = company.Navigation.Employee(employeeUid);                
                result.Data = employee.HasOptedInInPrevious12Months();
            });
            return result;
        }

        /// <summary>
        /// Raised once for each item in OptOutEmployees, whether or not that item passed
        /// validation. It carries the operation, the item and the batch size, so a subscriber sees,
        /// for example, three events with a count of 3 for a three-item list.
        /// </summary>
        public event EventHandler<OptOutProcessedEventArgs> OptOutProcessed;

        /// <summary>
        /// The attribute lists both the standard and the extended opt-out access rights for this
        /// entry point.
        /// </summary>
        [AuthorisationRequired(new[] { AccessRights.OptOutEmployee, AccessRights.OptOutEmployeeExtended })]
        public IResult OptOutEmployees(CommandOperation operation, ICollection<OptOutDTO> optOuts)
        {
            // A CommandResults object is created here and set as the shared Validation, so the
            // CommandResults cast inside OptOutEmployee succeeds for every item in the batch.
            var result = new Result();
            var commandResults = new CommandResults();
            result.Validation = commandResults;

            // A null list produces one message and returns before any event is raised. An empty
            // list returns a result with no messages.
            if (optOuts == null)
            {
                commandResults.Add(new ValidationResultClientImpl
                {
                    Description = "Employee list is null",
                });
                return result;
            }

            // Items are handled in collection order, each in its own query and command. An item
            // that fails validation adds a message and returns, and the loop goes on to the next
            // item.
            foreach (var optOut in optOuts)
            {
                OptOutEmployee(optOut, operation, ref result);
                OptOutProcessed?.Invoke(this, new OptOutProcessedEventArgs(operation, optOut, optOuts.Count));
            }

            return result;
        }

        /// <summary>
        /// Opts out one employee. It confirms that the employee exists in a query, then hands every
        /// opt-out detail to the domain IOptOutService inside a command.
        /// </summary>
        private void OptOutEmployee(OptOutDTO optOut, CommandOperation operation, ref Result result)
        {
            if (optOut.Employee == null)
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "Employee cannot be null",
                });
                return;
            }

            var employeeUid = IdentificationMapper.IdToEntity(optOut.Employee) as EmployeeIdentifier;
            // The pension scheme identifier is mapped but, unlike in opt-in, its existence is not
            // checked here. It goes to the service as mapped.
            var pensionSchemeUid = IdentificationMapper.IdToEntity(optOut.PensionScheme) as PensionSchemeIdentifier;

            // Starts as false, so a query that fails or finds nothing counts as a missing
            // employee.
            var employeeExists = false;
            Transaction.Query(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                // A null identifier short-circuits the condition, so EmployeeExists is called only
                // with a real identifier.
                if (employeeUid != null && company.Navigation.EmployeeExists(employeeUid))
                    employeeExists = true;
            });

            if (!employeeExists)
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "Employee cannot be null",
                });
                return;
            }

            // The generic Command form supplies IOptOutService through scope.Service. That service
            // receives the notice date, the mapped job holder and enrolment statuses, the extended
            // flag and the refund details in one call.
            Transaction.Command<DomainInterface.IOptOutService>(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                scope.Service.OptOutEmployee(employeeUid, pensionSchemeUid, company, optOut.OptOutNoticeReceived,
                    EnumMapper.Map<SDK.API.Interfaces.Enumerations.JobHolderStatus, SDK.DomainServices.Interfaces.JobHolderStatus>(optOut.JobHolderStatus),
                    EnumMapper.Map<SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus, SDK.DomainServices.Interfaces.AutoEnrolmentStatus>(optOut.AutoEnrolmentStatus),
                    optOut.Extended, optOut.RefundContribution, optOut.EmployeeRefundAmount, optOut.EmployerRefundAmount,
                    optOut.RefundPaidDirectlyByProvider);
                scope.Completed();
            });

            // This mirrors opt-in: documentation paths are attached only after a successful
            // AllowInvalid command, using the shared CommandResults.
            if (result.Validation.Succeeded && operation == CommandOperation.AllowInvalid)
            {
                var commandResults = (CommandResults)result.Validation;
                AddDocumentationFilePaths(optOut.OptionalDocumentationFilePaths, employeeUid, ref commandResults);
            }
        }

        /// <summary>
        /// Builds the identifier straight from the integer reference without an existence check,
        /// and passes the company so the domain method can judge alignment against its pay
        /// reference periods.
        /// </summary>
        public IResult<bool> PostponementEndAlignsWithPayReferencePeriod(int employeeRef, DateTime postponementEndDate)
        {
            var employeeUid = new EmployeeIdentifier { Reference = employeeRef };
            var result = new Result<bool>();

            Transaction.Query(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var employee = company.Navigation.Employee(employeeUid);
                result.Data = employee.PostponementEndAlignsWithPayReferencePeriod(postponementEndDate, company);
            });
            return result;
        }

        /// <summary>
        /// A null identifier skips the query entirely and returns Data as false.
        /// </summary>
        public IResult<bool> PostponementEndAlignsWithPayReferencePeriod(IClientIdentifier employeeUid, DateTime postponementEndDate)
        {
            var result = new Result<bool>
            {
                Data = false
            };

            if (employeeUid != null)
            {
                Transaction.Query(result.Validation, scope =>
                {
                    var company = AEServicesDataProxy.GetCompany();
                    var employee = company.Navigation.Employee(IdentificationMapper.IdToEntity(employeeUid) as EmployeeIdentifier);
                    result.Data = employee.PostponementEndAlignsWithPayReferencePeriod(postponementEndDate, company);
                });
            }
            return result;
        }

        /// <summary>
        /// Data stays null when no employee matches the reference. A null enrolment date is passed
        /// through to the domain method unchanged.
        /// </summary>
        public IResult<DateTime?> GetStartOfNextReferencePeriod(int employeeRef, DateTime? enrolmentDate)
        {
            var result = new Result<DateTime?>();

            Transaction.Query(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var employee = company.Navigation.Employee(new EmployeeIdentifier { Reference = employeeRef });
                if (employee != null)
                    result.Data = employee.GetStartOfNextReferencePeriod(enrolmentDate, company);
            });
            return result;
        }

        /// <summary>
        /// Rebuilds the worker postponement settings as a DTO. When no TPR staging date is set, an
        /// empty DTO is returned.
        /// </summary>
        public IResult<WorkerPostponementDTO> GetWorkerPostponementInformation()
        {
            var result = new Result<WorkerPostponementDTO>();

            Transaction.Query(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var autoEnrolmentSettings = company.Navigation.AutoEnrolmentSetting();
                var workerPostponement = new WorkerPostponementDTO();
                var tprStaging = autoEnrolmentSettings.TPRStagingDate;
                var staging = autoEnrolmentSettings.StagingDate;

                if (tprStaging.HasValue)
                {
                    // Each pay period entry pairs a domain payment period, used as the key, with
                    // the value that FindRelativePostponementDate adjusts against.
                    var postponementService = scope.Services.Get<DomainInterface.IPostponementService>();
                    var payPeriods = postponementService.GetEmployeePayPeriods(company);
                    // These are the candidate offsets of one, two and three months from the TPR
                    // staging date. The inner loop computes a start date for each of them.
                    var monthsByPeriod = new Dictionary<WorkerPostponementPeriod, int>
                    {
                        { WorkerPostponementPeriod.OneMonth, 1 },
                        { WorkerPostponementPeriod.TwoMonths, 2 },
                        { WorkerPostponementPeriod.ThreeMonths, 3 },
                    };

                    // An empty inner dictionary is created for every offset up front, so the Add
                    // below can index StartDate by period straight away.
                    workerPostponement.StartDate = monthsByPeriod.Keys.ToDictionary(
                        period => period,
                        period => new Dictionary<SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod, DateTime?>());

                    foreach (var payPeriod in payPeriods)
                    {
                        // Each start date is keyed by the API payment period. Dictionary.Add
                        // throws if two domain pay periods map to the same API value.
                        var paymentPeriod = EnumMapper.Map<SDK.DomainServices.Interfaces.EmployeePaymentPeriod, SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod>(payPeriod.Key);

                        foreach (var periodMonths in monthsByPeriod)
                        {
                            // AddMonths clamps to the end of the month, so a TPR staging date on
                            // the 31st plus one month lands on the last day of a shorter month.
                            // The service then shifts that date by ref to fit the pay period.
                            DateTime? startDate = tprStaging.Value.AddMonths(periodMonths.Value);
                            postponementService.FindRelativePostponementDate(ref startDate, payPeriod.Value);
                            workerPostponement.StartDate[periodMonths.Key].Add(paymentPeriod, startDate);
                        }
                    }

                    // A missing staging date, or one equal to the TPR date, means no postponement
                    // is configured, and the DTO reports EmployerSpecified.
                    if (!staging.HasValue || staging == tprStaging)
                    {
                        workerPostponement.WorkerPostponementType = WorkerPostponementType.EmployerSpecified;
                    }
                    else
                    {
                        // The stored relative flag chooses between MonthsFromDutiesStart and
                        // SpecifiedDate. In both cases the end date is the staging date.
                        var useRelativePostponement = autoEnrolmentSettings.UseRelativePostponementDate();
                        workerPostponement.WorkerPostponementType = useRelativePostponement
                            ? WorkerPostponementType.MonthsFromDutiesStart
                            : WorkerPostponementType.SpecifiedDate;
                        workerPostponement.WorkerPostponementEndDate = staging;

                        if (useRelativePostponement)
                        {
                            // Counts whole calendar months and ignores days. For example, a TPR
                            // date in November and a staging date in January of the next year
                            // gives 1*12 + 1 - 11 = 2, which maps to TwoMonths.
                            var monthsPostponed = (staging.Value.Year - tprStaging.Value.Year) * 12 + staging.Value.Month - tprStaging.Value.Month;
                            // A difference outside 0 to 3, including a negative one, matches no
                            // case and leaves WorkerPostponementPeriod at its default.
                            switch (monthsPostponed)
                            {
                                case 0:
                                    workerPostponement.WorkerPostponementPeriod = WorkerPostponementPeriod.None;
                                    break;
                                case 1:
                                    workerPostponement.WorkerPostponementPeriod = WorkerPostponementPeriod.OneMonth;
                                    break;
                                case 2:
                                    workerPostponement.WorkerPostponementPeriod = WorkerPostponementPeriod.TwoMonths;
                                    break;
                                case 3:
                                    workerPostponement.WorkerPostponementPeriod = WorkerPostponementPeriod.ThreeMonths;
                                    break;
                            }
                        }
                    }
                }

                result.Data = workerPostponement;
            });
            return result;
        }

        /// <summary>
        /// Writes the worker postponement choice back as a staging date, which is the reverse of
        /// GetWorkerPostponementInformation. Each branch updates the settings through the unit of
        /// work and then asks the postponement service to apply the new date. fromHillValley is
        /// passed through unchanged. A type that matches no case changes nothing, but
        /// scope.Completed is still called.
        /// </summary>
        public IResult SetWorkerPostponementInformation(CommandOperation operation, WorkerPostponementDTO workerPostponement, bool fromHillValley = false)
        {
            var result = new Result();

            Transaction.Command<DomainInterface.IPostponementService>(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var autoEnrolmentSettings = company.Navigation.AutoEnrolmentSetting();
                // The unit of work comes from the shared State, not from the scope, and it records
                // the changes to the settings.
                var unitOfWork = State.UnitOfWork;

                switch (workerPostponement.WorkerPostponementType)
                {
                    case WorkerPostponementType.EmployerSpecified:
                    {
                        var tprStaging = autoEnrolmentSettings.TPRStagingDate;
                        if (tprStaging.HasValue)
                        {
                            // Setting the staging date equal to the TPR date is exactly what the
                            // read method reports back as EmployerSpecified. The relative flag is
                            // left as it was.
                            autoEnrolmentSettings.StagingDate = tprStaging;
                            unitOfWork.Update(autoEnrolmentSettings);
                            scope.Service.UpdateForWorkerPostponementDate(company, tprStaging.Value, false, fromHillValley);
                        }
                        break;
                    }

                    case WorkerPostponementType.SpecifiedDate:
                    {
                        // Nothing changes unless the company has a TPR staging date and the DTO
                        // carries an end date.
                        if (company.TPRStagingDate.HasValue && workerPostponement.WorkerPostponementEndDate.HasValue)
                        {
                            autoEnrolmentSettings.StagingDate = workerPostponement.WorkerPostponementEndDate.Value;
                            autoEnrolmentSettings.SetUseRelativePostponementDate(false);
                            unitOfWork.Update(autoEnrolmentSettings);
                            scope.Service.UpdateForWorkerPostponementDate(company, workerPostponement.WorkerPostponementEndDate.Value, false, fromHillValley);
                        }
                        break;
                    }

                    case WorkerPostponementType.MonthsFromDutiesStart:
                    {
                        var tprStaging = autoEnrolmentSettings.TPRStagingDate;
                        if (tprStaging.HasValue)
                        {
                            var newStagingDate = tprStaging.Value;
                            // None, or any unlisted period, leaves the new date equal to the TPR
                            // date, which a later read reports as EmployerSpecified. TwoMonths
                            // gives TPR plus two months, which reads back as TwoMonths.
                            switch (workerPostponement.WorkerPostponementPeriod)
                            {
                                case WorkerPostponementPeriod.OneMonth:
                                    newStagingDate = newStagingDate.AddMonths(1);
                                    break;
                                case WorkerPostponementPeriod.TwoMonths:
                                    newStagingDate = newStagingDate.AddMonths(2);
                                    break;
                                case WorkerPostponementPeriod.ThreeMonths:
                                    newStagingDate = newStagingDate.AddMonths(3);
                                    break;
                            }

                            autoEnrolmentSettings.StagingDate = newStagingDate;
                            autoEnrolmentSettings.SetUseRelativePostponementDate(true);
                            unitOfWork.Update(autoEnrolmentSettings);
                            // true fills the same argument slot that ApplyWorkerPostponement fills
                            // with its alignToPayReferencePeriod parameter. The other two branches
                            // pass false there.
                            scope.Service.UpdateForWorkerPostponementDate(company, newStagingDate, true, fromHillValley);
                        }
                        break;
                    }
                }

                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// Postpones one employee found by integer reference, without checking that the employee
        /// exists first. The trailing true and false flags are fixed for every call in this file.
        /// </summary>
        public IResult PostponeEmployee(CommandOperation operation, int employeeRef, SDK.API.Interfaces.Enumerations.AEPostponementType postponementType, DateTime dateTo)
        {
            var result = new Result();
            var employeeUid = new EmployeeIdentifier { Reference = employeeRef };

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var autoEnrolmentSettings = company.Navigation.AutoEnrolmentSetting();
                company.Navigation.Employee(employeeUid).PostponeEmployee(company, autoEnrolmentSettings,
                    EnumMapper.Map<SDK.API.Interfaces.Enumerations.AEPostponementType, SDK.DomainServices.Interfaces.AEPostponementType>(postponementType),
                    dateTo, true, false);
                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// A null identifier returns an empty result without opening a command.
        /// </summary>
        public IResult PostponeEmployee(CommandOperation operation, IClientIdentifier employeeUid, SDK.API.Interfaces.Enumerations.AEPostponementType postponementType, DateTime dateTo)
        {
            var result = new Result();

            if (employeeUid != null)
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    var company = AEServicesDataProxy.GetCompany();
                    var autoEnrolmentSettings = company.Navigation.AutoEnrolmentSetting();
                    company.Navigation.Employee(IdentificationMapper.IdToEntity(employeeUid) as EmployeeIdentifier).PostponeEmployee(company, autoEnrolmentSettings,
                        EnumMapper.Map<SDK.API.Interfaces.Enumerations.AEPostponementType, SDK.DomainServices.Interfaces.AEPostponementType>(postponementType),
                        dateTo, true, false);
                    scope.Completed();
                });
            }
            return result;
        }

        /// <summary>
        /// Re-applies the stored staging date to employees through the postponement service. If
        /// both dates are missing, both messages are added. scope.Completed is called only when
        /// both dates are present.
        /// </summary>
        public IResult ApplyWorkerPostponement(CommandOperation operation, bool alignToPayReferencePeriod)
        {
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var autoEnrolmentSettings = company.Navigation.AutoEnrolmentSetting();
                var tprStaging = autoEnrolmentSettings.TPRStagingDate;
                var staging = autoEnrolmentSettings.StagingDate;

                if (!tprStaging.HasValue)
                {
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = "The TPR duty start date must be set before worker postponement can be applied.",
                    });
                }

                if (!staging.HasValue)
                {
                    result.Validation.Add(new ValidationResultClientImpl
                    {
                        Description = "The duty start date must be set before worker postponement can be applied.",
                    });
                }

                if (staging.HasValue && tprStaging.HasValue)
                {
                    scope.Services.Get<DomainInterface.IPostponementService>().UpdateForWorkerPostponementDate(company, staging.Value, alignToPayReferencePeriod, false);
                    scope.Completed();
                }
            });
            return result;
        }

        /// <summary>
        /// Every employee is postponed inside one command lambda, so a single scope.Completed
        /// covers the whole list. An exception on any item stops the rest of the batch.
        /// </summary>
        public IResult PostponeEmployees(CommandOperation operation, IList<PostponementDTO> employees)
        {
            var result = new Result();

            Transaction.Command(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var autoEnrolmentSettings = company.Navigation.AutoEnrolmentSetting();

                foreach (var postponement in employees)
                {
                    var employeeUid = new EmployeeIdentifier { Reference = postponement.Employee };
                    company.Navigation.Employee(employeeUid).PostponeEmployee(company, autoEnrolmentSettings,
                        EnumMapper.Map<SDK.API.Interfaces.Enumerations.AEPostponementType, SDK.DomainServices.Interfaces.AEPostponementType>(postponement.PostponementType),
                        postponement.DateTo, true, false);
                }

                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// Data becomes true only when the service returns a non-null, non-empty list of updates
        /// paid without assessment. A null list and an empty list both leave it false.
        /// </summary>
        public IResult<bool> IsRollbackNeeded()
        {
            var result = new Result<bool>
            {
                Data = false
            };

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var updates = scope.Service.GetAllUpdatesPaidWithoutAssessment(company, null);
                if (updates != null && updates.Count > 0)
                    result.Data = true;
            });
            return result;
        }

        /// <summary>
        /// Data stays null when the service returns null, and becomes an empty list when it returns
        /// no updates. Each update becomes one entry holding its process date and its mapped pay
        /// frequencies.
        /// </summary>
        public IResult<ICollection<InvalidUpdateDTO>> GetPayDatesToRollback()
        {
            var result = new Result<ICollection<InvalidUpdateDTO>>();

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var updates = scope.Service.GetAllUpdatesPaidWithoutAssessment(company, null);
                if (updates != null)
                {
                    result.Data = new List<InvalidUpdateDTO>();
                    foreach (var update in updates)
                    {
                        result.Data.Add(new InvalidUpdateDTO
                        {
                            PayDate = update.ProcessDate,
                            PayFrequencies = MapEmployeePaymentPeriod(update.PaymentPeriod),
                        });
                    }
                }
            });
            return result;
        }
    }
}
