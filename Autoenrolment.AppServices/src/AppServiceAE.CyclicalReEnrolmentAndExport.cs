/*
 * Handles enrolment exclusions, cyclical re-enrolment and pension provider exports for the company
 * that AEServicesDataProxy returns. Each public method runs its work inside Transaction.Query or
 * Transaction.Command, and failures are collected in the result's Validation instead of being
 * thrown to the caller. Re-enrolment finds the cyclical details nearest the company's current
 * process date, has ICyclicalReEnrolmentService filter the candidate employees, and then re-enrols
 * those that remain. Export methods set _currentOperation before validating parameters, build the
 * pension file, and preview it; Export writes the file only when the preview succeeds. Status,
 * additional-data and worker-group calls go through IExportService, keyed by ExportFolderPath()
 * and the provider name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DataProvision.CSV;
using SDK.DataProvision.Interfaces;
using SDK.DomainServices.Interfaces;
using SDK.ExternalServices.Interfaces;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices, IAppServiceAE
    {
        /// <summary>
        /// Data starts as an empty list, so a null entity set or a failed query returns an empty
        /// collection rather than null.
        /// </summary>
        public IResult<ICollection<EmployeeExclusionDTO>> GetEmployeeEnrolmentExclusions(int[] employeeRefs = null)
        {
            var result = new Result<ICollection<EmployeeExclusionDTO>>() { Data = new List<EmployeeExclusionDTO>() };
            Transaction.Query(result.Validation, scope =>
            {
                // Each entity's Reference is read through an as-cast of its UID to
                // EmployeeIdentifier, so the UID must be of that type.
                var entities = AEServicesDataProxy.GetCompany().Navigation.EmployeeEnrolmentExclusions(employeeRefs);
                if (entities != null)
                {
                    var dtos = new List<EmployeeExclusionDTO>();
                    foreach (var employeeEnrolmentExclusion in entities)
                    {
                        dtos.Add(new EmployeeExclusionDTO()
                        {
                            UID = IdentificationMapper.IdToClient(employeeEnrolmentExclusion),
                            Reference = (employeeEnrolmentExclusion.UID as SDK.DomainServices.EmployeeIdentifier).Reference,
                            Surname = employeeEnrolmentExclusion.Surname,
                            Forename = employeeEnrolmentExclusion.Forename,
                            NINumber = employeeEnrolmentExclusion.NINumber,
                            ExclusionReason = (SDK.API.Interfaces.Enumerations.ExclusionReason)employeeEnrolmentExclusion.EmployeeExclusionReason
                        });
                    }
                    // Data is replaced only when the navigation returned a set; otherwise the
                    // initial empty list stays.
                    result.Data = dtos;
                }
            });

            return result;
        }

        /// <summary>
        /// Changes only the exclusion reason of existing exclusions, and only where the reason
        /// differs; no exclusion is created or removed here.
        /// </summary>
        public IResult SaveEmployeeEnrolmentExclusions(CommandOperation operation, ICollection<EmployeeExclusionDTO> employeeDTOs)
        {
            var result = new Result();
            Transaction.Command(operation, result.Validation, scope =>
            {
                // A DTO whose reference is not among the entities loaded here is passed over.
                var employeeRefs = employeeDTOs.Select(r => r.Reference).ToArray();
                // All matching exclusions are loaded in one call, then each DTO is matched by a
                // linear search, so the cost grows with the number of DTOs times the number of
                // entities.
                var entities = AEServicesDataProxy.GetCompany().Navigation.EmployeeEnrolmentExclusions(employeeRefs);
                foreach (var employeeDTO in employeeDTOs)
                {
                    var employeeEnrolmentExclusion =
                        entities.FirstOrDefault(e => e.TypedUID.Reference == employeeDTO.Reference);
                    var updatedExclusionReason =
                        EnumMapper.Map<SDK.API.Interfaces.Enumerations.ExclusionReason,
                            ExclusionReason>(employeeDTO.ExclusionReason);
                    // Entities whose reason is already the mapped value are not passed to the unit
                    // of work, so only real changes are written.
                    if (employeeEnrolmentExclusion != null &&
                        employeeEnrolmentExclusion.EmployeeExclusionReason != updatedExclusionReason)
                    {
                        employeeEnrolmentExclusion.EmployeeExclusionReason = updatedExclusionReason;
                        State.UnitOfWork.Update(employeeEnrolmentExclusion);
                    }
                }

                // Reached only if the loop ran without throwing, after every changed entity has
                // been passed to Update.
                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// On success, Data lists the references of the re-enrolled employees. Every other outcome
        /// leaves Data null and adds one validation entry explaining why.
        /// </summary>
        public IResult<AssessmentDTO> CyclicallyReenrolEmployees(CommandOperation operation, int[] employeeRefs = null)
        {
            var result = new Result<AssessmentDTO>();
            Transaction.Command<ICyclicalReEnrolmentService>(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                // The cyclical details used are those nearest the company's current process date,
                // not necessarily those for the calendar year.
                var currentYearDetails = company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);
                // A missing details record, a null CRDate, and the sentinel values
                // DateTime.MinValue and DateTime.MaxValue are all treated as no usable date.
                if (currentYearDetails?.CRDate == null || currentYearDetails.CRDate.Value == DateTime.MinValue ||
                    currentYearDetails.CRDate.Value == DateTime.MaxValue)
                {
                    result.Validation.Add(new ValidationResultClientImpl()
                    {
                        ResultType = ValidationResultType.Error,
                        Description = "A valid Cyclical Re-enrolment date has not been provided."
                    });
                }
                else
                {
                    var crDate = currentYearDetails.CRDate.Value;
                    // A null employeeRefs is passed straight to the navigation. A null or empty
                    // list here is reported as an Error, not as Information.
                    var employees = company.Navigation.InitialEmployeeListForCyclicalReenrolment(employeeRefs);
                    if (employees != null && employees.Any())
                    {
                        // The service narrows the list using the CR date, the current process date
                        // and the opt-out flag. CurrentProcessDate.Value must have a value at this
                        // point.
                        var employeesForReenrolment =
                            scope.Service.GetEmployeesForReEnrolment(employees, crDate,
                                company.CurrentProcessDate.Value, currentYearDetails.ExcludeOptOutEmployeesFromCR);
                        if (employeesForReenrolment != null && employeesForReenrolment.Any())
                        {
                            // ReenrolEmployees reports success as a bool. Only on true is Data
                            // built, from the same filtered list that was passed in.
                            if (scope.Service.ReenrolEmployees(company, employeesForReenrolment, crDate))
                            {
                                result.Data = new AssessmentDTO();
                                result.Data.Modified = new List<int>();
                                foreach (var employee in employeesForReenrolment)
                                {
                                    result.Data.Modified.Add(employee.TypedUID.Reference);
                                }
                            }
                            else
                            {
                                result.Validation.Add(new ValidationResultClientImpl()
                                {
                                    Description =
                                        "An error occurred processing the Cyclical Re-enrolment for the selected employees",
                                    ResultType = ValidationResultType.Error
                                });
                            }
                        }
                        else
                        {
                            // No employee qualifying is an expected outcome, so it is reported as
                            // Information rather than Error.
                            result.Validation.Add(new ValidationResultClientImpl()
                            {
                                Description =
                                    "None of the employees selected qualify for Cyclical Re-enrolment.",
                                ResultType = ValidationResultType.Information
                            });
                        }
                    }
                    else
                    {
                        result.Validation.Add(new ValidationResultClientImpl()
                        {
                            Description =
                                "Failed to retrieve any active employees or employees that are UK workers.",
                            ResultType = ValidationResultType.Error
                        });
                    }
                }

                // Completed is called in every branch, including those that only added validation
                // entries.
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Answers false without opening a transaction when employeeRefs is null or empty. It also
        /// stays false when no details exist or the date window is not met.
        /// </summary>
        public IResult<bool> IsCyclicalReenrolmentDue(int[] employeeRefs)
        {
            var result = new Result<bool>() {Data = false};
            if (employeeRefs != null && employeeRefs.Any())
            {
                Transaction.Query<ICyclicalReEnrolmentService>(result.Validation, scope =>
                {
                    var company = AEServicesDataProxy.GetCompany();
                    var currentYearDetails =
                        company.Navigation.NearestCyclicalReenrolmentDetails(company.CurrentProcessDate);
                    if (currentYearDetails != null)
                    {
                        // Dates are recalculated from the current process date before the check
                        // below reads AreCyclicalReenrolmentSettingsPopulated and CRDate.
                        currentYearDetails.CalculateCyclicReEnrolmentDates(company.CurrentProcessDate);

                        // The populated check comes first, so the subtraction runs only when it
                        // holds. The window is 32 days either side of the CR date: a process date
                        // 29 days after it passes, while one 45 days before it fails.
                        if (currentYearDetails.AreCyclicalReenrolmentSettingsPopulated &&
                            Math.Abs(company.CurrentProcessDate.Value.Date.Subtract(currentYearDetails.CRDate.Value.Date)
                                .Days) <= 32)
                        {
                            result.Data = scope.Service.DoAnyEmployeesNeedAssessingForReenrolment(company,
                                currentYearDetails, employeeRefs.ToList());
                        }
                    }
                });
            }

            return result;
        }

        /// <summary>
        /// Starts the cyclical history from the TPR staging date held in the company's
        /// auto-enrolment setting.
        /// </summary>
        public IResult CreateFirstCyclicalHistoryRecord(CommandOperation operation)
        {
            var result = new Result();
            Transaction.Command<ICyclicalReEnrolmentService>(operation, result.Validation, scope =>
            {
                var company = AEServicesDataProxy.GetCompany();
                var aeSetting = company.Navigation.AutoEnrolmentSetting();
                scope.Service.CreateFirstCyclicalHistoryRecord(company, aeSetting.TPRStagingDate);

                scope.Completed();
            });
            return result;
        }

        /// <summary>
        /// Chains to the main constructor and then keeps the import/export parameter validator used
        /// by the export methods.
        /// </summary>
        internal AppServiceAE(IMappingContainerAssembly mapperAssembly, IToken token, IRepositoryManager manager,
            IExternalServiceProvider serviceProvider, IAuthorisation authorisationProvider,
            IPessimisticLockInternal lockProvider, IImportExportOperationsValidator paramsValidator,
            IProfiler profiler, IAppServiceProxy proxy)
            : this(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
            _importExportOperationsValidator = paramsValidator;
        }

        /// <summary>
        /// Sets the operation to Preview, then builds the pension file into an empty employee list.
        /// That same list instance is passed to PreviewExport.
        /// </summary>
        public IEmployeeExportPreviewResult Preview(CommandOperation operation,
            ProviderDTO providerDTO,
            bool includeHistorical = false)
        {
            _currentOperation = ExportOperation.Preview;
            ValidateExportParameters(providerDTO);

            var dtoEmployees = new List<EmployeeDTO>();
            var pensionFile = GetExportData(dtoEmployees, providerDTO.Name, includeHistorical);

            var previewExportResult = PreviewExport(pensionFile, dtoEmployees, providerDTO.Name);
            return previewExportResult;
        }

        /// <summary>
        /// Runs in this order: parameter validation, export data, adjustment from the supplied
        /// employees, preview, then the actual export only if the preview produced no failure.
        /// </summary>
        public IEmployeeExportResult Export(CommandOperation operation,
            ProviderDTO providerDTO, IEnumerable<EmployeeDTO> employees,
            bool includeHistorical = false)
        {
            _currentOperation = ExportOperation.Export;
            // exportResult starts as the parameter-validation result. It is kept, with the preview
            // errors appended, only when the preview fails; on success PerformExport's result
            // replaces it.
            var exportResult = ValidateExportParameters(providerDTO);

            var pensionFile = GetExportData(employees.ToList(), providerDTO.Name, includeHistorical);
            AdjustExportData(pensionFile, employees, providerDTO.Name);


            var previewAndExportResult = PreviewExport(pensionFile, employees, providerDTO.Name);

            // On success only warnings from the preview are carried over; on failure only errors.
            // Information entries from the preview are dropped on both paths.
            if (previewAndExportResult.Validation.Succeeded)
            {
                exportResult = PerformExport(pensionFile, providerDTO.Name);
                exportResult.Validation.AddRange(previewAndExportResult.Validation
                    .Where(r => r.ResultType == ValidationResultType.Warning));
            }
            else
            {
                exportResult.Validation.AddRange(previewAndExportResult.Validation
                    .Where(r => r.ResultType == ValidationResultType.Error));
            }

            return exportResult;
        }

        public IEmployeeExportResult GetPendingExports(CommandOperation operation, 
            ProviderDTO providerDTO)
        {
            // Data is filled inside the query but mapped to DTOs after the transaction has
            // finished.
            var pendingExports = new Result<IEnumerable<ExportLogData>>();
            Transaction.Query<IExportService>(
                pendingExports.Validation, scope =>
                {
                    // The DTOs are mapped after the transaction. A failed query leaves Data null,
                    // which maps to an empty list, and its validation is returned to the caller.
                    pendingExports.Data = scope.Service.GetPendingExports(ExportFolderPath(), providerDTO.Name);
                });

            var exportDTOList = MapToDTO(pendingExports.Data);
            return new EmployeeExportResult {Data = exportDTOList, Validation = pendingExports.Validation};
        }

        public IEmployeeExportResult GetProcessedExports(CommandOperation operation,
            ProviderDTO providerDTO)
        {
            // A failed query leaves Data null. The ?. operator then passes null to MapToDTO
            // instead of throwing.
            var processedExports = new Result<IEnumerable<ExportLogData>>();
            Transaction.Query<IExportService>(
                processedExports.Validation, scope =>
                {
                    processedExports.Data = scope.Service.GetProcessedExports
                        (ExportFolderPath(), providerDTO.Name);
                });

            var exportDTOList = new List<ExportDTO>();

            // Only exports marked as processed (accepted) are returned, whatever else the export
            // service lists.
            exportDTOList = MapToDTO(processedExports.Data?.Where(d=>d.ExportStatus == ExportStatus.Accepted));
            return new EmployeeExportResult {Data = exportDTOList, Validation = processedExports.Validation};
        }

        public IResult UpdateAdditionalDataItems(CommandOperation operation,
            ProviderDTO providerDTO, IEnumerable<KeyValuePair<string, string>> additionalData)
        {
            var result = new Result<Tuple<bool, string>>();

            // The command always runs as CommandOperation.Change, whatever operation is passed in.
            Transaction.Command<IExportService>(CommandOperation.Change, result.Validation, scope =>
            {
                // The service returns a flag and a message. When the flag is true, the message is
                // not copied into the result.
                result.Data = scope.Service.UpdateAdditionalDataItems
                    (ExportFolderPath(), providerDTO.Name, additionalData);

                scope.Completed();
            });

            // A false flag replaces all earlier validation with the returned message. A command
            // that failed before setting Data keeps its validation errors.
            if (result.Data != null && !result.Data.Item1)
                result.Validation = new CommandResults {new ValidationResultClientImpl
                    {Description = result.Data.Item2}};

            return result;
        }

        /// <summary>
        /// Reads the stored worker groups, merges in the supplied settings by PayId, and writes the
        /// whole list back. The read and the write run as two separate commands.
        /// </summary>
        public IResult UpdateLastKnownWorkerGroups(CommandOperation operation,
            string providerName, IEnumerable<Tuple<string, DateTime?, string, string>> lastKnownSettings)
        {
            var result = new Result<Tuple<bool, string>>();
            var workerGroups = new List<WorkerGroup>();

            Transaction.Command<IExportService>(CommandOperation.Change, result.Validation, scope =>
            {
                workerGroups = new List<WorkerGroup>(scope.Service.ReadLastKnownWorkerGroups
                    (ExportFolderPath(), providerName));
                scope.Completed();
            });

            // Returning here when the read failed stops the write below from replacing the stored
            // list with only the new settings.
            if (!result.Validation.Succeeded)
                return result;

            foreach (var p in lastKnownSettings)
            {
                long startDate = 0;
                // Dates are stored as yyyyMMdd digits parsed into a long, so later dates compare
                // greater. A null date is stored as 0.
                if (p.Item2 != null) startDate = Convert.ToInt64(p.Item2.Value.ToString("yyyyMMdd"));

                // Null and empty group or payment source values are both stored as an empty
                // string.
                var group = !string.IsNullOrEmpty(p.Item3) ? p.Item3 : "";
                var paySource = !string.IsNullOrEmpty(p.Item4) ? p.Item4 : "";
                var workerGroup = new WorkerGroup
                {
                    PayId = p.Item1,
                    PeriodStart = startDate,
                    Group = group,
                    PaymentSource = paySource
                };

                // Matching is on PayId only. A matching entry is replaced by the new one, which
                // moves to the end of the list. When the input repeats a PayId, the last
                // occurrence wins.
                if (ListContainsWorker(workerGroups, workerGroup))
                    FindAndReplaceWorkerGroup(workerGroups, workerGroup);
                else
                    workerGroups.Add(workerGroup);
            }

            // Validation from this write is added to the same result as the read, so the caller
            // sees failures from either step.
            Transaction.Command<IExportService>(CommandOperation.Change, result.Validation, scope =>
            {
                scope.Service.UpdateLastKnownWorkerGroups(
                    ExportFolderPath(), providerName, workerGroups);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Replaces at most one entry, the first with the same PayId. The break is required,
        /// because continuing the foreach after Remove and Add changed the list would throw.
        /// </summary>
        private void FindAndReplaceWorkerGroup(List<WorkerGroup> workerGroups, WorkerGroup newWorkerGroup)
        {
            foreach (var workerGroup in workerGroups)
            {
                if (workerGroup.PayId == newWorkerGroup.PayId)
                {
                    workerGroups.Remove(workerGroup);
                    workerGroups.Add(newWorkerGroup);
                    break;
                }
            }
        }

        /// <summary>
        /// Linear search by PayId. It is called for each supplied setting, so merging costs the
        /// number of settings times the list length.
        /// </summary>
        private bool ListContainsWorker(List<WorkerGroup> workerGroups, WorkerGroup newWorkerGroup)
        {
            foreach (var workerGroup in workerGroups)
                if (workerGroup.PayId == newWorkerGroup.PayId)
                    return true;

            return false;

        }

        /// <summary>
        /// Passes the export ids to the service to accept the pending exports. The result carries
        /// only the validation from the command.
        /// </summary>
        public IResult SetExportItemStatusAccepted(CommandOperation operation,
            ProviderDTO providerDTO, IEnumerable<int> exportIds)
        {
            var result = new EmployeeExportResult();
            Transaction.Command<IExportService>(CommandOperation.Change, result.Validation, scope =>
            {
                scope.Service.AcceptPendingExports(ExportFolderPath(), providerDTO.Name, exportIds);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Passes the export ids to the service to reject the pending exports, in the same way as
        /// the accepting method.
        /// </summary>
        public IResult SetExportItemStatusRejected(CommandOperation operation,
            ProviderDTO providerDTO, IEnumerable<int> exportIds)
        {
            var result = new EmployeeExportResult();
            Transaction.Command<IExportService>(CommandOperation.Change, result.Validation, scope =>
            {
                scope.Service.RejectPendingExports(ExportFolderPath(), providerDTO.Name, exportIds);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// Hands the ids to ToggleProcessedExports and returns only the validation from the
        /// command.
        /// </summary>
        public IResult UndoExportItemStatus(CommandOperation operation,
            ProviderDTO providerDTO, IEnumerable<int> exportIds)
        {
            var result = new EmployeeExportResult();
            Transaction.Command<IExportService>(CommandOperation.Change, result.Validation, scope =>
            {
                scope.Service.ToggleProcessedExports(ExportFolderPath(), providerDTO.Name, exportIds);
                scope.Completed();
            });

            return result;
        }

        /// <summary>
        /// A null or empty provider name is reported as an Error without opening a transaction.
        /// Data is an empty collection in that case and whenever the query fails.
        /// </summary>
        public IResult<ICollection<HillValleyEmployeeDTO>> GetEmployeesWithProviderScheme(string pdxProviderName)
        {
            var result = new Result<ICollection<HillValleyEmployeeDTO>>()
            {
                Data = new Collection<HillValleyEmployeeDTO>()
            };

            if (string.IsNullOrEmpty(pdxProviderName))
            {
                result.Validation.Add(new ValidationResultClientImpl()
                {
                    Description = "PDX Provider name is empty or null.",
                    ResultType = ValidationResultType.Error
                });

                return result;
            }

            Transaction.Query<IEmployeeService>(result.Validation, scope =>
            {
                var pensionSchemesWithProvider = AEServicesDataProxy.GetCompany().Navigation
                    .PensionSchemesWithProvider(pdxProviderName);

                // Employees are gathered from the schemes linked to the provider. Validation from
                // that step is merged into this result, so its messages reach the caller.
                var hillValleyEmployeeDTOs = GetEmployeesWithProviderSchemes(pensionSchemesWithProvider);

                result.Data = hillValleyEmployeeDTOs.Data;
                result.Validation.AddRange(hillValleyEmployeeDTOs.Validation);
            });

            return result;
        }
    }
}
