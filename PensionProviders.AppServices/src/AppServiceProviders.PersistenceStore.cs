/*
 * Pension provider app services backed by a local persistence store: they update active-membership
 * dates on employee pensions, list employees and import histories, keep settings such as the
 * submissions path, each provider's submission preference and import watermarks, and save and
 * reload export history. Most public methods create a Result, open a PensionProvidersRepository
 * through Persister with that result's Validation collection inside a using block, and return the
 * result with any messages collected there. Company and employee data come from
 * ProviderServicesDataProxy.GetCompany(), while stored records are read through
 * persister.DataProxy and written with persister.Repository.AddOrUpdate. Export history is written
 * as one ExportSubmission, then one ExportEmployee per summary linked by the submission's Guid,
 * then any new additional-data rows; LoadHistoricalExport reads these back grouped by state.
 */
#region using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Common.Services.Extensions;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using PensionProviders.AppServices.Persistence;
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;

#endregion

namespace PensionProviders.AppServices
{
    public partial class AppServiceProviders : BaseAppServices
                                        , IAppServiceProviders
    {
        #region IAppServiceFoundationProviders

        /// <summary>
        /// Runs inside a transaction command and only moves ActiveMembershipAchieved forward. A
        /// pension is updated when its linked employee's payroll id matches the DTO, a scheme to
        /// upload has the pension's scheme reference and the DTO's provider reference, the join
        /// date is on or before the DTO date, and the stored date is null or earlier. Example:
        /// joined 1 Feb, stored 1 Mar, DTO 1 Apr gives 1 Apr; a DTO of 15 Feb is ignored because it
        /// is not later than 1 Mar; a join date of 1 May skips the DTO.
        /// </summary>
        public IResult SetActiveMembershipAchieved(CommandOperation operation, List<ActiveMembershipAchievedDTO> activeMembershipDtos)
        {
            // The result's Validation collection is handed to the transaction, so messages raised
            // inside the command come back to the caller through this result.
            var result = new Result();

            this.Transaction.Command(operation, result.Validation,
                                                scope =>
                                                {
                                                    // The pensions, active employees and schemes are all
                                                    // read from this same company projection inside the
                                                    // transaction scope.
                                                    var company = this.ProviderServicesDataProxy.GetCompany();
                                                    var employeePensions = company.Navigation.EmployeePensionsToUpload();
                                                    ICollection<DomainServices.Projections.Employee> activeEmployees = company.Navigation.ActiveEmployeesToUpload();

                                                    // With no pensions to upload nothing is changed, but
                                                    // the flow still reaches scope.Completed below.
                                                    if (employeePensions != null && employeePensions.Any())
                                                    {
                                                        //Set employee for employeePension projections
                                                        foreach (var ep in employeePensions)
                                                        {
                                                            // Links each pension to its employee by reference;
                                                            // when no active employee has that reference the
                                                            // link is null, and with duplicate references the
                                                            // first match wins.
                                                            ep.Employee = activeEmployees.FirstOrDefault(e => e.Reference == ep.TypedUID.EmployeeReference);
                                                        }

                                                        //Now update ep Active Membership achieved values from the dtos passed in
                                                        foreach (var membershipDto in activeMembershipDtos)
                                                        {
                                                            // Matching is on payroll id, ignoring case. If no
                                                            // active employee has the pension's employee
                                                            // reference, ep.Employee is null and that
                                                            // pension is skipped.
                                                            foreach (var empPension in employeePensions.Where(ep => ep.Employee != null && string.Compare(ep.Employee.PayrollId, membershipDto.PayrollId, true) == 0))
                                                            {
                                                                //only set if if null or less than AM achieved from incoming date
                                                                if (company.Navigation.SchemesToUpload().FirstOrDefault(p => p.PensionReference == empPension.TypedUID.SchemeReference &&
                                                                        string.Compare(p.ProvidersReference, membershipDto.ProvidersReference, true) == 0) != null &&
                                                                    empPension.DateJoinedQualifyingPensionScheme <= membershipDto.ActiveMembershipAchieved &&
                                                                    (empPension.ActiveMembershipAchieved == null || empPension.ActiveMembershipAchieved < membershipDto.ActiveMembershipAchieved))
                                                                {
                                                                    // When several DTOs match one pension, each later
                                                                    // date that passes the checks overwrites the earlier
                                                                    // one, so the latest qualifying date is kept.
                                                                    empPension.ActiveMembershipAchieved = membershipDto.ActiveMembershipAchieved;
                                                                    // The changed projection is handed to the unit of
                                                                    // work in the transaction state; setting the
                                                                    // property alone only changes the in-memory object.
                                                                    this.State.UnitOfWork.Update(empPension);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Reached on both paths, with or without pensions to
                                                    // process.
                                                    scope.Completed();
                                                });

            return result;
        }

        /// <summary>
        /// Reads employees for PDX summaries inside a query transaction; payrollIDs defaults to
        /// null and is passed through as is to EmployeesForPDXSummaries.
        /// </summary>
        public IResult<ICollection<EmployeeForPDXSummaryDTO>> GetEmployeesInfoForPDXSummaries(CommandOperation operation, List<string> payrollIDs = null)
        {
            // Data starts as an empty list so callers get an empty collection, not null, when the
            // navigation returns null or nothing.
            IResult<ICollection<EmployeeForPDXSummaryDTO>> result = new Result<ICollection<EmployeeForPDXSummaryDTO>>()
                                                                               {
                                                                                    Data = new List<EmployeeForPDXSummaryDTO>()
                                                                               };

            //Get the summaries
            this.Transaction.Query(result.Validation, 
                                    (scope) =>
            { 
                var employees = this.ProviderServicesDataProxy.GetCompany().Navigation.EmployeesForPDXSummaries(payrollIDs);
                if (employees != null)
                {
                    foreach (var i in employees)
                    {
                        // Each domain employee becomes one DTO through DTOMapper, in the order the
                        // navigation returned them.
                        result.Data.Add(DTOMapper.Map<DataServicesEmployee, EmployeeForPDXSummaryDTO>(i));
                    }
                }

            });

            return result;
        }

        /// <summary>
        /// Does nothing for a null or empty provider reference. Otherwise it collects the scheme
        /// references of that provider's pension schemes, finds export employees whose stored
        /// provider reference equals one of those scheme references, and sets their
        /// ProvidersReference to providerRef. Example: provider "P1" with schemes "S1" and "S2"
        /// turns export employees stored under "S1" or "S2" into "P1".
        /// </summary>
        private void UpdateProviderRefIfSchemeRef(IValidationCollection log, string providerRef)
        {
            if (!string.IsNullOrEmpty(providerRef))
            {
                using (PensionProvidersRepository persister = this.Persister(log))
                {
                    // The query is deferred, so it is evaluated when the data proxy enumerates it;
                    // empty or null scheme references are dropped before the lookup.
                    IEnumerable<string> providerRefs = this.ProviderServicesDataProxy.GetCompany().Navigation.PensionScheme(providerRef)
                        .Select(p => p.SchemeReference)
                        .Where(s => !string.IsNullOrEmpty(s));

                    ICollection<ExportEmployee> exportEmployees = persister.DataProxy.GetExportEmployeesWithSchemeRefAsProviderRef(providerRefs);
                    foreach (var emp in exportEmployees)
                    {
                        emp.ProvidersReference = providerRef;
                        persister.Repository.AddOrUpdate(emp);
                    }
                }
            }
        }

        /// <summary>
        /// Moves export employees from the old provider reference to the new one. Either reference
        /// being null or empty, or the two being equal, skips the whole update; Equals is
        /// case-sensitive, so "abc" to "ABC" counts as a change and is applied.
        /// </summary>
        private void UpdateProviderRefIfPDXRefDiffers(IValidationCollection log, string oldProviderRef, string newProviderRef)
        {
            if (!string.IsNullOrEmpty(newProviderRef) && !string.IsNullOrEmpty(oldProviderRef) &&
                !oldProviderRef.Equals(newProviderRef))
            {
                using (PensionProvidersRepository persister = this.Persister(log))
                {                    
                    // Only export employees stored under the old reference are rewritten; each is
                    // saved through AddOrUpdate with the new reference.
                    ICollection<ExportEmployee> exportEmployees = persister.DataProxy.GetExportEmployees(oldProviderRef);
                    foreach (var emp in exportEmployees)
                    {
                        emp.ProvidersReference = newProviderRef;
                        persister.Repository.AddOrUpdate(emp);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one ImportHistoryDTO per import date from the stored import history, which the
        /// data proxy returns grouped by DateTime.
        /// </summary>
        public IResult<List<ImportHistoryDTO>> GetEmployeeImportHistories(CommandOperation operation)
        {
            IResult<List<ImportHistoryDTO>> result = new Result<List<ImportHistoryDTO>>();
            
            using (PensionProvidersRepository persister = this.Persister(result.Validation))
            {
                var histories = persister.DataProxy.GetImportHistory();

                var importHistoryEmployees = new List<ImportHistoryDTO>();
                foreach (IGrouping<DateTime,EmployeeImportHistory> employeeHistory in histories)
                {
                    // Map is called with a List<EmployeeImportHistory>, which resolves to the
                    // overload producing PayrollImportSummaryDTO entries for that date's
                    // employees.
                    importHistoryEmployees.Add(new ImportHistoryDTO()
                    {
                        ImportDate = employeeHistory.Key,
                        Employees = Map(employeeHistory.ToList())
                    });
                }
                
                // Data is set only after every group has been mapped, while the persister is still
                // open.
                result.Data = importHistoryEmployees;
            }

            return result;
        }

        #region Settings & watermarks

        /// <summary>
        /// Returns the stored PDX watermark for the provider; when none is stored it falls back to
        /// the company's TPR staging date and, if that is also unset, to the current local time.
        /// Example: no watermark and staging date 1 Oct gives 1 Oct.
        /// </summary>
        public IResult<DateTime> GetImportHighWatermark(CommandOperation operation, string provider)
        {
            var result = new Result<DateTime>();

            using (PensionProvidersRepository persister = this.Persister(result.Validation))
            {
                ImportWatermark watermark = persister.DataProxy.GetImportWatermark(provider);
                //// Handle the case when this is null, due to the offline workflow,
                //// which works with payrolls which haven't yet been exported into the new PDX module
                var cmp = this.ProviderServicesDataProxy.GetCompany();
                // The company is read on every call, even when a stored watermark makes the
                // staging date unnecessary.
                var stagingDate = cmp.TPRStagingDate.HasValue ? cmp.TPRStagingDate.Value : DateTime.Now;
                result.Data = watermark != null ? watermark.PdxWatermark : stagingDate;
            }

            return result;
        }

        /// <summary>
        /// Public wrapper that opens a persister and delegates to the private overload, which
        /// reports problems into this result's Validation.
        /// </summary>
        public IResult<string> GetSubmissionsPath()
        {
            var result = new Result<string>();

            using (PensionProvidersRepository persister = this.Persister(result.Validation))
            {
                result.Data = this.GetSubmissionsPath(result.Validation, persister);
            }

            return result;
        }

        /// <summary>
        /// Resolves the submissions folder from persisted settings obtained through GetOrCreate. A
        /// null settings object adds a "Settings not found" message and returns null; an empty or
        /// null stored path falls back to PensionDataPath(); any other value is returned unchanged.
        /// </summary>
        private string GetSubmissionsPath(IValidationCollection log, PensionProvidersRepository persist)
        {
            PersistedSettings s = this.GetOrCreate(log, persist);

            if (s == null)
            {
                log.Add(new ValidationResultClientImpl()
                {
                    Description = "Settings not found",
                });

                return null;
            }

            if (string.IsNullOrEmpty(s.DefaultSubmissionsPath))
            {
                return this.PensionDataPath();
            }

            return s.DefaultSubmissionsPath;
        }

        /// <summary>
        /// Stores the given path into the settings and saves them while the persister is open; a
        /// null or empty path is stored too, which makes GetSubmissionsPath fall back to
        /// PensionDataPath().
        /// </summary>
        public IResult SetSubmissionsPath(CommandOperation operation, string submissionsPath)
        {
            var result = new Result();

            using (PensionProvidersRepository persister = this.Persister(result.Validation))
            {
                var s = this.GetOrCreate(result.Validation, persister);

                if (s == null)
                {
                    result.Validation.Add(new ValidationResultClientImpl()
                                              {
                                                  Description = "Settings not found"
                                              });

                    // Returning from inside the using block still disposes the persister.
                    return result;
                }

                s.DefaultSubmissionsPath = submissionsPath;

                this.SaveSettings(result.Validation, s);
            }

            return result;
        }

        /// <summary>
        /// Upserts a ProviderSetting named after the provider with the chosen default request type;
        /// the name is stored exactly as passed.
        /// </summary>
        public IResult SetProviderSubmissionPreference(string provider, ImportExportRequestType requestType)
        {
            var result = new Result();

            using (PensionProvidersRepository persister = this.Persister(result.Validation))
            {
                var setting = new ProviderSetting()
                {
                    Name = provider,
                    DefaultRequestType = requestType,
                };

                persister.Repository.AddOrUpdate(setting);
            }

            return result;
        }

        /// <summary>
        /// Returns the provider's stored default request type, with IEXML_FULL preset as the
        /// answer.
        /// </summary>
        public IResult<ImportExportRequestType> GetProviderSubmissionPreference(string provider)
        {
            var result = new Result<ImportExportRequestType>()
            {
                Data = ImportExportRequestType.IEXML_FULL
            };

            using (PensionProvidersRepository persister = this.Persister(result.Validation))
            {
                var setting = persister.DataProxy.GetProviderSetting(provider);

                // When no setting exists, IEXML_FULL is also persisted through
                // SetProviderSubmissionPreference, which opens its own persister while this one is
                // still open, so the next call finds a stored value.
                if (setting == null)
                {
                    this.SetProviderSubmissionPreference(provider, ImportExportRequestType.IEXML_FULL);
                    return result;
                }

                result.Data = setting.DefaultRequestType;
            }

            return result;
        }

        /// <summary>
        /// Records import watermarks from a provider-name-to-date map. Names are matched
        /// case-insensitively against supported providers that have schemes, and the provider's own
        /// name is stored, not the map key. Example: {"abc": 3 Mar} with provider "ABC" having a
        /// scheme creates or updates ABC's watermark to 3 Mar; keys with no such provider are
        /// ignored.
        /// </summary>
        private void SetImportHighWatermark(Dictionary<string, DateTime> temporaryWatermarks)
        {
            // The Result is local, so messages gathered here are not returned to any caller; a
            // null map skips everything.
            var log = new Result();

            if (temporaryWatermarks != null)
            {
                ProviderInfo[] providers = this.SupportedProviders(log.Validation);

                // If loading supported providers reported a failure, no watermark is written.
                if (log.Validation.Success())
                {
                    //// We only want to record watermarks for providers which have a scheme...
                    //// ...due to the offline workflow, where we pre-generate batches to ...
                    //// ...send to providers' services instead of reading them from a  ...
                    //// ...course 'managed folder' which would be in the scheme.
                    ICollection<ProviderInfo> withSchemes = GetProvidersWithSchemes(providers);

                    foreach (KeyValuePair<string, DateTime> e in temporaryWatermarks)
                    {
                        foreach (ProviderInfo p in withSchemes)
                        {
                            if (string.Compare(e.Key, p.name, true) == 0)
                            {
                                // A separate persister is opened for each matched entry.
                                using (PensionProvidersRepository persister = this.Persister(log.Validation))
                                {
                                    // An existing watermark is updated in place, otherwise a new
                                    // one is created, so each provider keeps at most one watermark
                                    // row through this path.
                                    var watermark = persister.DataProxy.GetImportWatermark(p.name);

                                    if (watermark == null)
                                    {
                                        watermark = new ImportWatermark()
                                        {
                                            Provider = p.name, 
                                            PdxWatermark = e.Value
                                        };
                                    }
                                    else
                                    {
                                        watermark.PdxWatermark = e.Value;
                                    }

                                    persister.Repository.AddOrUpdate(watermark);
                                    // Leaves the provider loop after the first match, disposing
                                    // the persister, so each map entry writes at most one
                                    // watermark.
                                    break;
                                }
                            }
                        }
                    }
                }    
            }
        }

        /// <summary>
        /// Saves a manually supplied export as history: one IEXML_FULL submission with no response
        /// instance, then per Summary an ExportEmployee in COMPLETED state carrying a built
        /// ExportSummary, then any additional-data values not already recorded for the provider.
        /// </summary>
        private void SaveManualHistoricalExport(List<Summary> sourceList, string provider, DateTime createdDate, DateTime downloadedDate, PensionProvidersRepository persister)
        {
            int logEntryGroupId = persister.DataProxy.GetExportGroupId();
            int logEntryId = persister.DataProxy.GetExportId();
            // The provider's known additional-data entries; the list grows in place below, so
            // later summaries in this call see entries added by earlier ones.
            List<AdditionalData> additionalData = persister.DataProxy.GetAdditionalData(provider) as List<AdditionalData>;

            var submission = new ExportSubmission()
            {
                LogManagerGroupId = logEntryGroupId,
                CreationDate = createdDate,
                DateDownloaded = downloadedDate,
                Type = ImportExportRequestType.IEXML_FULL,
                Provider = provider,
                Instance = null,
            };

            // The submission is saved before its employees, which reference it through
            // submission.Guid.
            persister.Repository.AddOrUpdate(submission);

            //get pension data service to help store history
            var company = this.ProviderServicesDataProxy.GetCompany();

            foreach (Summary s in sourceList)
            {
                var employee = new ExportEmployee()
                {
                    Reference = s.Reference,
                    FullName = s.FullName,
                    ExportSubmissionId = submission.Guid,
                    FileName = s.FileName,
                    PaymentPeriod = SDK.AppServices.Mappers.EnumMapper.Map<SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod, SDK.DomainServices.Interfaces.EmployeePaymentPeriod>(s.PaymentPeriod),
                    ProvidersReference = s.ProvidersReference,
                    PayrollId = s.PayrollId,
                    PayPeriodStart = s.PayPeriodStart,
                    EventType = s.EventType,
                    EnrolmentType = s.EnrolmentType,
                    EmployerContribution = (decimal)s.EmployerContribution,
                    MemberContribution = (decimal)s.MemberContribution,
                    ActiveMembershipAchieved = s.ActiveMembershipAchieved,
                    State = ImportExportStateType.COMPLETED,
                    AdditionalDataObj = s.AdditionalData,
                    LogEntry = s.LogEntry
                };

                // Numeric fields of the Summary are cast to decimal here, and the payment period
                // is converted between the API and domain enumerations.
                var summary = new ExportSummary()
                {
                    DateOfBirth = s.DateOfBirth,
                    PaymentPeriod = SDK.AppServices.Mappers.EnumMapper.Map<SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod, SDK.DomainServices.Interfaces.EmployeePaymentPeriod>(s.PaymentPeriod),
                    PensionableEarnings = (decimal)s.PensionableEarnings,
                    ProvidersReference = s.ProvidersReference,
                    PayrollId = s.PayrollId,
                    PayPeriodStart = s.PayPeriodStart,
                    EnrolmentType = s.EnrolmentType,
                    EventType = s.EventType,
                    EmployerContribution = (decimal)s.EmployerContribution,
                    MemberContribution = (decimal)s.MemberContribution,
                    AdditionalData = s.AdditionalData,
                    // Fields which Pension Providers hardcode
                    PensionableEarningsAdjust = (decimal)s.PensionableEarningsAdjust,
                    MemberContributionAdjust = (decimal)s.MemberContributionAdjust,
                    EmployerContributionAdjust = (decimal)s.EmployerContributionAdjust,
                    OptOutNotice = s.OptOutNotice,
                    ReducedPaymentReason = s.ReducedPaymentReason
                };

                // The summary travels as the employee's Instance and is saved with it.
                employee.Instance = summary;

                persister.Repository.AddOrUpdate(employee);

                //Insert additional data
                foreach (string k in s.AdditionalData.Keys)
                {
                    // Null values are skipped; the rest are stored as their ToString text,
                    // together with the property name and provider.
                    if (s.AdditionalData[k] != null)
                    {
                        var ad = new AdditionalData()
                                     {
                                         PropertyName = k,
                                         Value = s.AdditionalData[k].ToString(),
                                         Provider = provider
                                     };

                        // Only entries that Exists reports as absent are appended to the list and
                        // persisted.
                        if (!Exists(ref additionalData, ad))
                        {
                            additionalData.Add(ad);
                            persister.Repository.AddOrUpdate(ad);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Saves a provider's export response as history. Each distinct file name gets a
        /// consecutive log-manager export id starting at GetExportId(), a null name using the
        /// empty-string key. Example: files "a.xml", "b.xml" and null with a start id of 40 give
        /// 40, 41 and 42. Each summary then becomes an ExportEmployee whose state comes from the
        /// export type and its operation result.
        /// </summary>
        private void SaveHistoricalExport(ExportResponse source, string provider, ImportExportRequestType exportType, 
                                                                DateTime createdDate, DateTime downloadedDate, PensionProvidersRepository persister)
        {
            //Need to get distinct file names for grouping
            IEnumerable<string> fileNames = (source.Summaries ?? Enumerable.Empty<ExportSummary>()).Select(s => s.FileName).Distinct();

            var additionalFiles = new Dictionary<string, int>();

            //Ok we get a Log Entry id for each submission, the export groupid is linked with 
            //the import generatation and all the files that result from that import
            int logEntryGroupId = persister.DataProxy.GetExportGroupId();
            int logEntryId = persister.DataProxy.GetExportId();
            List<AdditionalData> additionalData = persister.DataProxy.GetAdditionalData(provider) as List<AdditionalData>;
            
            foreach (string key in fileNames)
            {
                // The id is taken before the increment, so the first file gets the value returned
                // by GetExportId().
                additionalFiles.Add(key ?? string.Empty, logEntryId);
                logEntryId++;
            }
            
            var submission = new ExportSubmission()
            {
                LogManagerGroupId = logEntryGroupId,
                CreationDate = createdDate,
                DateDownloaded = downloadedDate,
                Type = exportType,
                Provider = provider,
                Instance = source,
            };

            // The whole response is kept as the submission's Instance, including when it has no
            // summaries.
            persister.Repository.AddOrUpdate(submission);

            //Only insert summaries if there are some, a problem with the whole file will potentially result
            //in no summaries available
            if (source.Summaries != null)
            {
                //get pension data service to help store history
                ICollection<DataServicesEmployee> dataServicesEmployee = this.ProviderServicesDataProxy.GetCompany().Navigation.EmployeesForPDXSummaries();

                // Employee details come from company employees read once above, before this loop.
                foreach (ExportSummary s in source.Summaries)
                {
                    ImportExportStateType state = Map(exportType, s.OperationResult);

                    // Employees are found by truncated payroll id, ignoring case in the invariant
                    // culture, and the first match wins; with no match the name stays empty and
                    // the reference 0.
                    var u = dataServicesEmployee.Where(e => string.Compare(e.TruncatedPayrollId, s.PayrollId, StringComparison.InvariantCultureIgnoreCase) == 0).
                                                 Select(e => new { Name = string.Format("{0} {1}", e.Forename, e.Surname), Reference = e.Reference }).
                                                 FirstOrDefault();

                    var fullName = string.Empty;
                    var reference = 0;
                    if (u != null)
                    {
                        fullName = u.Name;
                        reference = u.Reference;
                    }

                    // LogManagerExportId is looked up with the same null-to-empty-key rule used
                    // when the ids were assigned, and the summary itself is kept as Instance.
                    var employee = new ExportEmployee()
                    {
                        Reference = reference,
                        FullName = fullName,
                        ExportSubmissionId = submission.Guid,
                        LogManagerExportId = s.FileName == null ? additionalFiles[string.Empty] : additionalFiles[s.FileName],
                        FileName = s.FileName, 
                        PaymentPeriod = s.PaymentPeriod,
                        ProvidersReference = s.ProvidersReference,
                        PayrollId = s.PayrollId,
                        PayPeriodStart = s.PayPeriodStart,                      
                        EventType = s.EventType,
                        EnrolmentType = s.EnrolmentType,
                        EmployerContribution = s.EmployerContribution,
                        MemberContribution = s.MemberContribution,
                        ActiveMembershipAchieved = s.ActiveMembershipAchieved,
                        State = state,
                        AdditionalDataObj = s.AdditionalData,
                        LogEntry = s.LogEntry,
                        Instance = s
                    };

                    persister.Repository.AddOrUpdate(employee);

                    //Insert additional data 
                    foreach (string k in s.AdditionalData.Keys)
                    {
                        // As in the manual save, null values are skipped and the rest are added
                        // only when Exists reports them as absent.
                        if (s.AdditionalData[k] != null)
                        {
                            var ad = new AdditionalData()
                            {
                                PropertyName = k,
                                Value = s.AdditionalData[k].ToString(),
                                Provider = provider
                            };

                            if (!Exists(ref additionalData, ad))
                            {
                                additionalData.Add(ad);
                                persister.Repository.AddOrUpdate(ad);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds status entries from stored submissions. Each submission can give up to four
        /// entries, one per state that has employees, in the order IN_PROGRESS, FAILED,
        /// VALIDATION_FAILED, then COMPLETED only when includeHistorical is true. Example: three
        /// failed and two completed employees with includeHistorical false give a single FAILED
        /// entry. If loading supported providers logs a failure, the list is returned empty.
        /// </summary>
        private ICollection<ExportStatusDTO> LoadHistoricalExport(IValidationCollection log, bool includeHistorical = false)
        {
            this.SendMessage(new ProgressMessage()
            {
                Message = "Load historical export data",
            });

            List<ExportStatusDTO> historical = new List<ExportStatusDTO>();

            using (PensionProvidersRepository persister = this.Persister(log))
            {
                ICollection<ExportSubmission> submissions = persister.DataProxy.GetExportSubmissions();

                if (submissions != null)
                {
                    ProviderInfo[] providers = this.SupportedProviders(log);

                    if (log.Success())
                    {
                        var providersWithSchemes = GetProvidersWithSchemes(providers);
                        // Only providers with schemes are converted to ProviderDTOs, so
                        // submissions for any other provider are left out of the result.
                        var allProviders = providersWithSchemes.Select(JsonMapper.Map).ToList();

                        foreach (ExportSubmission submission in submissions)
                        {
                            this.LoadHistoricalState(persister, historical, submission, ImportExportStateType.IN_PROGRESS, allProviders);
                            this.LoadHistoricalState(persister, historical, submission, ImportExportStateType.FAILED, allProviders);
                            this.LoadHistoricalState(persister, historical, submission, ImportExportStateType.VALIDATION_FAILED, allProviders);

                            if (includeHistorical)
                            {
                                this.LoadHistoricalState(persister, historical, submission, ImportExportStateType.COMPLETED, allProviders);
                            }
                        }
                    }
                }
            }

            return historical;
        }

        /// <summary>
        /// Returns the completed-submission count from the data proxy; the persister is disposed
        /// after the count is read.
        /// </summary>
        private int CountHistoricalExports(IValidationCollection log)
        {
            using (PensionProvidersRepository persister = this.Persister(log))
            {
                return persister.DataProxy.GetNumberCompletedSubmissions();
            }
        }

        /// <summary>
        /// Adds one status entry for a submission in one state, when it has employees in that state
        /// and its provider name matches one of the given providers, ignoring case; otherwise
        /// nothing is added.
        /// </summary>
        private void LoadHistoricalState(PensionProvidersRepository persister, 
                                         List<ExportStatusDTO> historical, 
                                         ExportSubmission submission, 
                                         ImportExportStateType state,
                                         ICollection<ProviderDTO> providers)
        {
            ICollection<ExportEmployee> employees = persister.DataProxy.GetExportEmployees(submission.Guid, state);

            if (employees.Any())
            {
                ProviderDTO pi = providers.FirstOrDefault(prov => string.Compare(prov.name, submission.Provider, true) == 0);
                
                if (pi != null)
                {
                    var e = new ExportStatusDTO()
                    {
                        Provider = pi,
                        PreviewDatas = MapForHistoricalExports(submission, employees),
                        State = state,
                        RequestType = submission.Type
                    };

                    historical.Add(e);
                }
            }
        }

        #endregion

        #region Mappers
        
        /// <summary>
        /// Copies import-history fields into an array of EmployeeImportHistory; the overload below
        /// copies the same six fields in the other direction, so a field added to one should be
        /// added to both.
        /// </summary>
        private EmployeeImportHistory[] Map(ICollection<PayrollImportSummaryDTO> ImportSummaries)
        {
            var importedEmployees = new List<EmployeeImportHistory>();

            importedEmployees.AddRange(ImportSummaries.Select(employeeImport => new EmployeeImportHistory()
            {
                Reference = employeeImport.Reference,
                Provider = employeeImport.Provider,
                ImportAction = employeeImport.ImportAction,
                Fullname = employeeImport.Fullname,
                NINumber = employeeImport.NINumber,
                DateTimeApplied = employeeImport.DateTimeApplied
            }));

            return importedEmployees.ToArray();
        }

        /// <summary>
        /// Copies stored import history into DTOs one by one, keeping their order; an empty input
        /// gives an empty list.
        /// </summary>
        private List<PayrollImportSummaryDTO> Map(ICollection<EmployeeImportHistory> ImportSummaries)
        {
            var importedEmployees = new List<PayrollImportSummaryDTO>();

            foreach (var employeeImport in ImportSummaries)
            {
                var importSummary = new PayrollImportSummaryDTO()
                {
                    Reference = employeeImport.Reference,
                    Provider = employeeImport.Provider,
                    ImportAction = employeeImport.ImportAction,
                    Fullname = employeeImport.Fullname,
                    NINumber = employeeImport.NINumber,
                    DateTimeApplied = employeeImport.DateTimeApplied
                };

                importedEmployees.Add(importSummary);
            }

            return importedEmployees;
        }

        #endregion

        #endregion
    }
}
