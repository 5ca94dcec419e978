/*
 * Builds and writes pension provider export files, imports provider files from a folder, lists
 * employees who belong to provider schemes, and picks the workflow to show. An export runs in
 * stages. GetExportData queries the export rows, relaying per-row progress through
 * HandleRowExportedEvent to RowExported, and maps them in a command. AdjustExportData then applies
 * the features the provider supports to the mapped rows, and PerformExport writes them under
 * ExportFolderPath. Each stage runs inside a Transaction scope that is handed a validation
 * collection, and the first failure recorded there is raised as an InvalidOperationException.
 * GetHighestPriorityWorkflow stores the company and employee service in properties that the
 * precondition getters read, so those getters depend on that call having set them.
 */
namespace Autoenrolment.AppServices
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;

    using Enumerations = Autoenrolment.AppServices.Interfaces;
    using Autoenrolment.AppServices.Interfaces.DTOs;
    using Autoenrolment.AppServices.Interfaces;
    using SDK.API.Interfaces;
    using SDK.AppServices;
    using SDK.AppServices.Mappers;
    using SDK.DataProvision.Interfaces;
    using SDK.ExternalServices.Interfaces;
    using SDK.CrossCutting;
    using Autoenrolment.DomainServices;
    using Autoenrolment.DomainServices.Calculation;
    using Autoenrolment.DomainServices.Interfaces;
    using Autoenrolment.DomainServices.Projections;
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;
    using Autoenrolment.DataProvision.Interfaces;
    using Autoenrolment.DomainServices.Interfaces.DataProxies;
    using ValidationResultType = SDK.API.Interfaces.ValidationResultType;

    /// <summary>
    /// Defines the <see cref="AppServiceAE" />
    /// </summary>
    public partial class AppServiceAE : SDK.AppServices.BaseAppServices, IAppServiceAE
    {
        #region Private Methods

        /// <summary>
        /// Hands the file data to the export service inside a command and turns each returned
        /// export result into an ExportDTO, keeping the service's order. A failure recorded by the
        /// command is raised with its first description before Data is read, so Data is only read
        /// once validation has succeeded.
        /// </summary>
        private IEmployeeExportResult PerformExport(PensionFileData fileData, string providerName)
        {
            IEmployeeExportResult exportResults = new EmployeeExportResult();

            Result<SDK.DataProvision.Interfaces.IBatchExportResult> batchResult = new Result<SDK.DataProvision.Interfaces.IBatchExportResult>();

            Transaction.Command<IExportService>(default(SDK.API.Interfaces.CommandOperation), batchResult.Validation, scope =>
            {
                batchResult.Data = scope.Service.PerformExport(
                ExportFolderPath(),
                providerName,
                fileData);

                scope.Completed();
            });

            if (!batchResult.Validation.Succeeded)
            {
                // Only the first failure's description reaches the caller; any further failures in
                // the collection are not reported.
                throw new InvalidOperationException(batchResult.Validation.ElementAt(0).Description);
            }

            foreach (SDK.DataProvision.Interfaces.IExportResult exportResult in batchResult.Data.ExportResults)
            {
                exportResults.Data.Add(new ExportDTO
                {
                    FilePath = exportResult.FilePath,
                    Description = exportResult.Description,
                    CreatedDate = exportResult.CreateDate
                });

                // The check comes after the Add, so a failed file is still added to exportResults,
                // but the exception means the caller never receives that partly filled object.
                if (!exportResult.Succeeded)
                {
                    throw new InvalidOperationException("The export failed unexpectedly.");
                }
            }

            return exportResults;
        }

        /// <summary>
        /// Builds the file data in two transactions: a query reads the export rows while relaying
        /// row events to the UI, then a command maps them using the last known worker groups. If
        /// the query fails, the command still runs, using whatever rows were gathered, and the
        /// first failure is then raised.
        /// </summary>
        private PensionFileData GetExportData(List<EmployeeDTO> dtos, string providerName, bool includeHistorical)
        {
            PensionFileData fileData = new PensionFileData();
            // Data is pre-filled with an empty list so the mapping command below has a list to
            // read even when the query added no rows.
            Result<List<ExportRow>> rowsResult = new Result<List<ExportRow>> { Data = new List<ExportRow>() };

            // The two lambdas pair the handler's subscription with its removal, and the using
            // block bounds that pair around the GetExportData call, so progress is relayed only
            // while the rows are read.
            Transaction.Query<IExportService>(rowsResult.Validation, scope =>
            {
                //ensure to enable the event in the export service so status updates can be relayed to the ui for each export row
                using (ScopedAction<IExportService> handle = scope.Service.ScopedAction(
                    service => service.RowExportedEvent += HandleRowExportedEvent,
                    service => service.RowExportedEvent -= HandleRowExportedEvent))
                {
                    Company company = AEServicesDataProxy.GetCompany();
                    rowsResult.Data.AddRange(scope.Service.GetExportData(company, providerName, includeHistorical));
                };
            });

            List<WorkerGroup> lastKnownWorkerGroups = new List<WorkerGroup>();

            Transaction.Command<IExportService>(default(SDK.API.Interfaces.CommandOperation), rowsResult.Validation, scope =>
            {
                // The last known worker groups are read for this provider from the export folder
                // path, and the mapper uses them alongside the rows just gathered.
                lastKnownWorkerGroups = new List<WorkerGroup>(scope.Service.ReadLastKnownWorkerGroups(ExportFolderPath(), providerName));

                List<PensionDataRecord> dataRecords = new List<PensionDataRecord>();

                ExportDataMapper dataMapper = new ExportDataMapper(DTOMapper);
                Company company = AEServicesDataProxy.GetCompany();
                // MapData fills dataRecords from the rows, the worker groups and the caller's
                // employee DTOs, and only then are the records appended to fileData.
                dataMapper.MapData(company, rowsResult.Data, lastKnownWorkerGroups, dataRecords, dtos);

                fileData.Rows.AddRange(dataRecords);
                scope.Completed();
            });

            if (!rowsResult.Validation.Succeeded)
            {
                throw new InvalidOperationException(rowsResult.Validation.ElementAt(0).Description);
            }

            return fileData;
        }

        /// <summary>
        /// Turns a row event from the export service into a RowProcessedEventArgs for RowExported
        /// subscribers, and does nothing when there are none. The export type becomes a label:
        /// enrolments give Joiners, cancellations Leavers, contributions Contributions, and
        /// anything else data. The payment frequency is put in front of the label, so an enrolment
        /// row whose frequency prints as Monthly is named "Monthly Joiners".
        /// </summary>
        private void HandleRowExportedEvent(object sender, ExportEventArgs e)
        {
            if (RowExported != null)
            {
                string typetext;
                switch (e.ExportType)
                {
                    case SDK.DataProvision.Interfaces.ExportType.PensionEnrolments:
                        typetext = "Joiners";
                        break;

                    case SDK.DataProvision.Interfaces.ExportType.PensionCancellations:
                        typetext = "Leavers";
                        break;

                    case SDK.DataProvision.Interfaces.ExportType.PensionContributions:
                        typetext = "Contributions";
                        break;

                    default:
                        typetext = "data";
                        break;
                }

                // _currentOperation is instance state set outside this handler. While it is
                // Preview, rows are reported as read rather than exported, so it has to be set
                // before the rows are gathered.
                var action = _currentOperation == ExportOperation.Preview
                    ? RowProcessedAction.RowRead
                    : RowProcessedAction.RowExported;

                RowExported(
                    this,
                    new RowProcessedEventArgs(action, new RowInfoDTO() { Name = $"{e.PaymentFrequency} {typetext}" }, e.TotalSteps));
            }
        }

        /// <summary>
        /// Applies provider options to rows that are already mapped. First it copies the provider's
        /// joiner-pack and email-fulfilment flags into fileData.AdditionalData. Then, for each row
        /// that matches an employee, it fills the group, the payment source and the tax-period
        /// mapping where the provider lists those features. A failure while reading the provider's
        /// data items is raised before any row is changed.
        /// </summary>
        private void AdjustExportData(PensionFileData fileData, IEnumerable<EmployeeDTO> employees, string providerName)
        {
            IEnumerable<KeyValuePair<string, string>> additionalData = new List<KeyValuePair<string, string>>();
            IEnumerable<string> supportedFeatures = new List<string>();
            var providerResult = new Result();

            Transaction.Query<IExportService>(providerResult.Validation, scope =>
            {
                additionalData = scope.Service.GetAdditionalDataItems(ExportFolderPath(), providerName);
                supportedFeatures = scope.Service.GetSupportedFeatures(ExportFolderPath(), providerName);
            });

            if (!providerResult.Validation.Succeeded)
            {
                throw new InvalidOperationException(providerResult.Validation.ElementAt(0).Description);
            }

            // Only features that are both supported and present as a key in the additional data
            // are used, and the first entry with that key supplies the value.
            foreach (var feature in supportedFeatures)
            {
                var index = additionalData.ToList().FindIndex(p => p.Key == feature);
                if (index > -1)
                {
                    switch (feature)
                    {
                        case "ProviderSendsJoinerPacks":
                            {
                                // A value that does not parse as a boolean, such as "yes", leaves
                                // the flag as it was and moves on to the next feature.
                                if (!bool.TryParse(additionalData.ElementAt(index).Value, out var providerSendingJoinerPack))
                                {
                                    continue;
                                }

                                fileData.AdditionalData.ProviderSendingJoinerPacks = providerSendingJoinerPack;
                            }

                            break;

                        case "FulfilmentByEmail":
                            {
                                var fulfilmentViaEmail = false;
                                // Text such as "True" or "false", in any letter case, sets the
                                // flag; any other text leaves it unchanged.
                                if (bool.TryParse(additionalData.ElementAt(index).Value, out fulfilmentViaEmail))
                                {
                                    fileData.AdditionalData.FulfilmentViaEmail = fulfilmentViaEmail;
                                }
                            }

                            break;

                        default:
                            // Features such as Group, PaymentSource and MapToTaxPeriod are not
                            // read from the additional data; they are tested against
                            // supportedFeatures for each row below.
                            continue;
                    }
                }
            }

            foreach (var row in fileData.Rows)
            {
                EmployeeDTO matchedWorker = null;

                // A row takes the first employee whose payroll id matches the row's alternative
                // id, whose export action maps from the row's export type and whose period start
                // equals the row's pay period start; a row with no match is left as mapped.
                foreach (var employee in employees)
                {
                    if (Matches(employee.PayrollId, row.AlternativeUniqueId) &&
                        employee.ExportAction == EnumMapper.Map<SDK.DataProvision.Interfaces.ExportType, SDK.API.Interfaces.Enumerations.ExportType>(row.ExportType) &&
                        employee.PeriodStartDate == row.PayPeriodStart)
                    {
                        matchedWorker = employee;
                        break;
                    }
                }

                if (matchedWorker == null)
                {
                    continue;
                }

                // Contains here is the LINQ membership test with default string equality, so
                // feature names must match exactly, including case.
                if (supportedFeatures.Contains("Group"))
                {
                    row.GroupName = matchedWorker.GroupName;
                }

                if (supportedFeatures.Contains("PaymentSource"))
                {
                    row.PaymentSource = matchedWorker.PaymentSource;
                    row.PaymentDueDate = matchedWorker.PaymentDueDate;
                }

                // The frequency is remapped only when both the employee's own setting and the
                // provider feature allow it.
                if (matchedWorker.MapPayFrequencyToTaxPeriod && supportedFeatures.Contains("MapToTaxPeriod"))
                {
                    if (row.PayFrequency == Frequency.Monthly)
                    {
                        row.PayFrequency = Frequency.TaxMonthly;
                        // When the start and end of a monthly period fall in different tax years,
                        // the end is moved back to the tax-year end of the start, so the row stays
                        // within one tax year. The casts throw if either date is null.
                        if (AEDateCalculator.GetEndOfTaxYear((DateTime)row.PayPeriodStart) !=
                            AEDateCalculator.GetEndOfTaxYear((DateTime)row.PayPeriodEnd))
                        {
                            row.PayPeriodEnd = AEDateCalculator.GetEndOfTaxYear((DateTime)row.PayPeriodStart);
                        }
                    }

                    // This check runs after the monthly branch, so a row changed from Monthly to
                    // TaxMonthly is not affected by it.
                    if (row.PayFrequency == Frequency.Single)
                    {
                        // Single-frequency rows are reported as Continuous.
                        row.PayFrequency = Frequency.Continuous;
                    }
                }
            }
        }

        /// <summary>
        /// Compares a payroll id with a row's alternative id, which is accepted only when it is a
        /// string. A null or blank payroll id never matches. A payroll id longer than 30 characters
        /// is cut to its first 30, so a 35-character id matches an alternative id equal to those
        /// first 30 characters. The final comparison is exact and case-sensitive.
        /// </summary>
        private static bool Matches(string payrollId, object alternativeUniqueId)
        {
            if (!(alternativeUniqueId is string))
            {
                return false;
            }

            if (string.IsNullOrWhiteSpace(payrollId))
            {
                return false;
            }

            if (payrollId.Length > 30)
            {
                payrollId = payrollId.Substring(0, 30);
            }

            return alternativeUniqueId.ToString() == payrollId;
        }

        /// <summary>
        /// Lists employees whose qualifying schemes include one of the given provider schemes,
        /// matching the scheme reference against the provider scheme's pension reference. A null or
        /// empty collection returns an error result without querying. An employee is added once for
        /// each provider scheme it matches, each time as a newly mapped DTO, and each scheme DTO's
        /// AEStatus comes from the employee's auto-enrolment entries.
        /// </summary>
        private IResult<ICollection<HillValleyEmployeeDTO>> GetEmployeesWithProviderSchemes(
            ICollection<PensionScheme> providerSchemes)
        {
            IResult<ICollection<HillValleyEmployeeDTO>> result =
                new Result<ICollection<HillValleyEmployeeDTO>>
                {
                    Data = new Collection<HillValleyEmployeeDTO>()
                };

            if (providerSchemes == null || !providerSchemes.Any())
            {
                result.Validation.Add(new ValidationResultClientImpl
                {
                    Description = "No pension schemes with provider details found.",
                    ResultType = ValidationResultType.Error,
                });

                return result;
            }

            Transaction.Query<IEmployeeService>(
            result.Validation,
            scope =>
            {
                Company company = AEServicesDataProxy.GetCompany();

                IEnumerable<Autoenrolment.DomainServices.Projections.HillValleyEmployee> employees = scope.Service.GetAllEmployeesForHillValley(company);

                foreach (HillValleyEmployee employee in employees)
                {
                    foreach (var providerScheme in providerSchemes)
                    {
                        if (employee.EmployeeQualifyingSchemes.Any(p => p.TypedUID.SchemeReference == providerScheme.TypedUID.PensionReference))
                        {
                            var employeeDTO = DTOMapper.Map<HillValleyEmployee, Autoenrolment.AppServices.Interfaces.DTOs.HillValleyEmployeeDTO>(employee);
                            employeeDTO.EmployeeQualifyingSchemes = DTOMapper.Map<HillValleyEmployeePension, Autoenrolment.AppServices.Interfaces.DTOs.EmployeePensionDTO>(employee.EmployeeQualifyingSchemes);

                            // AutoEnrolment status
                            var descendingEmployeeAutoEnrolments = employee.Navigation.EmployeeAutoEnrolmentDescending();
                            // For each scheme DTO, the first auto-enrolment entry, in the order
                            // returned, whose pension scheme equals the DTO's scheme reference
                            // decides the status. The search stops at that entry even when its
                            // type is not one of the four mapped, and AEStatus then keeps whatever
                            // the mapper produced.
                            if(descendingEmployeeAutoEnrolments != null)
                            {
                                foreach (var empPensionDTO in employeeDTO.EmployeeQualifyingSchemes)
                                {
                                    foreach (var empAuto in descendingEmployeeAutoEnrolments)
                                    {
                                        var identifier = empAuto.UID as EmployeeAutoEnrolmentIdentifier;
                                        // The DTO's UID is converted back to an employee pension
                                        // identifier so that its scheme reference can be compared
                                        // with the entry's.
                                        if ((IdentificationMapper.IdToEntity(empPensionDTO.UID) as EmployeePensionIdentifier).SchemeReference == identifier.PensionScheme)
                                        {
                                            if (identifier.EnrolmentType == SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType.AlreadyAutoEnroled ||
                                                identifier.EnrolmentType == SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType.NotAutoEnroled ||
                                                identifier.EnrolmentType == SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType.AutoEnrolled ||
                                                identifier.EnrolmentType == SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType.PostponementExists)
                                            {
                                                empPensionDTO.AEStatus = EnumMapper.Map<SDK.DomainServices.Interfaces.EmployeeAutoEnrolmentType, SDK.API.Interfaces.Enumerations.AutoEnrolmentStatus>(identifier.EnrolmentType);
                                            }
                                            break;
                                        }
                                    }
                                }
                            }

                            result.Data.Add(employeeDTO);
                        }
                    }
                }
            });

            return result;
        }

        #endregion

        #region Workflow Person Selection

        /// <summary>
        /// Both properties are set by GetHighestPriorityWorkflow inside its query and read by the
        /// precondition getters below; outside that call they hold whatever the last call left.
        /// </summary>
        private IEmployeeService EmployeeService { get; set; }
        private Company Company { get; set; }

        /// <summary>
        /// Checks the workflows in priority order, over 6 weeks first, then within 6 weeks, then
        /// future, and returns the first one that has any satisfied precondition. Unknown is
        /// returned when none do.
        /// </summary>
        public IResult<HillValleyWorkflowType> GetHighestPriorityWorkflow()
        {
            // Unknown remains the answer when no precondition is satisfied or when the query stops
            // before setting a value.
            IResult<HillValleyWorkflowType> result = new Result<HillValleyWorkflowType> { Data = HillValleyWorkflowType.Unknown };

            Transaction.Query<IEmployeeService>(result.Validation, delegate (IQueryScope<IEmployeeService> scope)
            {
                // These must be assigned before the precondition lists are built, because each
                // getter passes them to the preconditions it creates.
                Company = AEServicesDataProxy.GetCompany();
                EmployeeService = scope.Service;

                // Any stops at the first satisfied precondition, so the later ones in the same
                // list are not evaluated.
                if (GetPreConditionsForOver6WeeksWorkflow.Any(p => p.PreConditionSatisfied))
                {
                    result.Data = HillValleyWorkflowType.MoreThan6Weeks;
                    return;
                }

                if (GetPreConditionsForWithin6WeeksWorkflow.Any(p => p.PreConditionSatisfied))
                {
                    result.Data = HillValleyWorkflowType.Within6Weeks;
                    return;
                }

                if (GetPreConditionsForFutureWorkflow.Any(p => p.PreConditionSatisfied))
                {
                    result.Data = HillValleyWorkflowType.Future;
                }
            });

            return result;
        }

        /// <summary>
        /// Each access builds a new list from the current Company and EmployeeService, so
        /// preconditions are never reused between calls.
        /// </summary>
        private ICollection<IPreCondition> GetPreConditionsForFutureWorkflow
        {
            get
            {
                var preConditionsForFutureWorkflow = new List<IPreCondition>()
                {
                    new ProcessDateInStagingDatePRPAndNoUpdates(Company,
                        EmployeeService),
                    new ProcessDateBeforeStagingDatePRPAndUpdated(Company,
                        EmployeeService),
                    new ProcessDateBeforeStagingDatePRPAndNoUpdates(Company,
                        EmployeeService),
                };
                return preConditionsForFutureWorkflow;
            }
        }

        /// <summary>
        /// Checked second; a satisfied precondition here gives Within6Weeks.
        /// </summary>
        private ICollection<IPreCondition> GetPreConditionsForWithin6WeeksWorkflow
        {
            get
            {
                var preConditionsForWithin6WeeksWorkflow = new List<IPreCondition>()
                {
                    new ProcessDateAfterStagingDatePRPAndUpdated_Within6Weeks(
                        Company, EmployeeService),
                    new ProcessDateAfterStagingDatePRPAndNoUpdates_Within6Weeks(
                        Company, EmployeeService),
                    new ProcessDateInStagingDatePRPAndUpdated_Within6Weeks(
                        Company, EmployeeService),
                    new ProcessDateAfterStagingDatePRPAndUpdated_SystemDateBeforeStagingDate(
                        Company, EmployeeService),
                    new ProcessDateInStagingDatePRPAndUpdated_SystemDateBeforeStagingDate(
                        Company, EmployeeService),
                };
                return preConditionsForWithin6WeeksWorkflow;
            }
        }

        /// <summary>
        /// Checked first, ahead of the within-six-weeks and future groups.
        /// </summary>
        private ICollection<IPreCondition> GetPreConditionsForOver6WeeksWorkflow
        {
            get
            {
                var preConditionsForOver6WeeksWorkflow = new List<IPreCondition>()
                {
                    new ProcessDateAfterStagingDatePRPAndUpdated_Over6Weeks(
                        Company, EmployeeService),
                    new ProcessDateAfterStagingDatePRPAndNoUpdates_Over6Weeks(
                        Company, EmployeeService),
                    new ProcessDateInStagingDatePRPAndUpdated_Over6Weeks(
                        Company, EmployeeService),
                };
                return preConditionsForOver6WeeksWorkflow;
            }
        }
        #endregion

#pragma warning disable 1591
        /// <summary>
        /// Chains to another constructor with the common dependencies, then stores the opt-out,
        /// opt-in and validator dependencies used by the import methods.
        /// </summary>
        internal AppServiceAE(
            IMappingContainerAssembly mapperAssembly,
            IToken token,
            IRepositoryManager manager,
            IExternalServiceProvider serviceProvider,
            IAuthorisation authorisationProvider,
            IPessimisticLockInternal lockProvider,
            IOptOutOperations optOutOperations,
            IOptInOperations optInOperations,
            IEmployeeOperations employeeOperations,
            IImportExportOperationsValidator paramsValidator,
            IProfiler profiler,
            IAppServiceProxy proxy)
            : this(mapperAssembly, token, manager, serviceProvider, authorisationProvider, lockProvider, profiler, proxy)
        {
            _optOutOperations = optOutOperations;
            _optInOperations = optInOperations;
            _importExportOperationsValidator = paramsValidator;
        }

        /// <summary>
        /// Validates the folder preview request, reads the provider's files from the folder into a
        /// batch inside a command, then passes the batch to PerformPreview with the caller's
        /// operation and file type, which defaults to CSV. Validation and command failures are
        /// raised as InvalidOperationException with the first failure's description.
        /// </summary>
        public IEmployeeImportResult PreviewFromFolder(
            SDK.API.Interfaces.CommandOperation operation,
            ProviderDTO providerDTO,
            string folderPath,
            SDK.API.Interfaces.Enumerations.ImportExportFileType fileType = SDK.API.Interfaces.Enumerations.ImportExportFileType.Csv)
        {
            IEmployeeImportResult result = _importExportOperationsValidator.Validate(
                ImportMechanism.Folder,
                ImportOperation.Preview,
                providerDTO,
                folderPath);

            if (!result.Validation.Succeeded)
            {
                throw new InvalidOperationException(result.Validation.ElementAt(0).Description);
            }

            Result<IBatchImportResult> batchResult = new Result<IBatchImportResult>();

            // The read uses a default command operation; the caller's operation is only passed to
            // PerformPreview.
            Transaction.Command<IImportService>(default(SDK.API.Interfaces.CommandOperation), batchResult.Validation, scope =>
            {
                batchResult.Data = scope.Service.ImportFromFolder(
                    providerDTO.Name,
                    folderPath,
                    _dataProvisionFolderPath);

                scope.Completed();
            });

            if (!batchResult.Validation.Succeeded)
            {
                throw new InvalidOperationException(batchResult.Validation.ElementAt(0).Description);
            }

            return PerformPreview(
                operation,
                batchResult.Data,
                providerDTO,
                folderPath,
                fileType);
        }

        /// <summary>
        /// Runs the same validation and folder read as PreviewFromFolder, with the employees
        /// included in the validation, then imports the batch through PerformBatchImport. A failed
        /// import is returned as the result instead of being thrown, and in that case the folder is
        /// not archived.
        /// </summary>
        public IEmployeeImportResult ImportFromFolder(
            SDK.API.Interfaces.CommandOperation operation,
            ProviderDTO providerDTO,
            IEnumerable<EmployeeDTO> employees,
            string folderPath,
            SDK.API.Interfaces.Enumerations.ImportExportFileType fileType = SDK.API.Interfaces.Enumerations.ImportExportFileType.Csv)
        {
            IEmployeeImportResult result = _importExportOperationsValidator.Validate(
                ImportMechanism.Folder,
                ImportOperation.Import,
                providerDTO,
                folderPath,
                employees);

            if (!result.Validation.Succeeded)
            {
                throw new InvalidOperationException(result.Validation.ElementAt(0).Description);
            }

            Result<IBatchImportResult> batchResult = new Result<IBatchImportResult>();

            Transaction.Command<IImportService>(default(SDK.API.Interfaces.CommandOperation), batchResult.Validation, scope =>
            {
                batchResult.Data = scope.Service.ImportFromFolder(
                    providerDTO.Name,
                    folderPath,
                    _dataProvisionFolderPath);

                scope.Completed();
            });

            if (!batchResult.Validation.Succeeded)
            {
                throw new InvalidOperationException(batchResult.Validation.ElementAt(0).Description);
            }

            // result is replaced here, so the validation result from above is no longer part of
            // what is returned.
            result = PerformBatchImport(
                operation,
                batchResult.Data,
                employees,
                providerDTO,
                folderPath);

            if (result.Validation.Succeeded)
            {
                Result<IList<ImportFileInfo>> filesResult = new Result<IList<ImportFileInfo>>();

                // Failures from this command are added to batchResult.Validation and raised below.
                Transaction.Command<IImportService>(default(SDK.API.Interfaces.CommandOperation), batchResult.Validation, scope =>
                {
                    filesResult.Data = scope.Service.GetImportFileInfo(
                        providerDTO.Name,
                        folderPath,
                        _dataProvisionFolderPath);

                    scope.Completed();
                });

                // The folder is archived only once the file info command has succeeded.
                if (!batchResult.Validation.Succeeded)
                {
                    throw new InvalidOperationException(batchResult.Validation.ElementAt(0).Description);
                }

                // ArchiveProcessedFolder receives the file info read after the import together
                // with the source folder path.
                ArchiveProcessedFolder(filesResult.Data, folderPath);
            }

            return result;
        }
#pragma warning restore 1591
    }
}
