/*
 * Migrates the SQLite store from version 1.2 to 2.0 as one IUpgradeRoutine. Upgrade runs fixed
 * steps in order: it builds synced schemes from the company's PDX pension schemes, deletes
 * duplicate additional data rows, rebuilds the export employee table in its new shape, fills in
 * employee names and references, blanks the default submissions path and corrects event types. A
 * SystemLog row carrying CorrectionApplied is written last. UpgradeV2_1 reads that row to decide
 * whether to repeat its own copy of these steps.
 */
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices.Mappers;
using SDK.DomainServices;
using System;
using System.Linq;

namespace PensionProviders.AppServices.Persistence
{
    class UpgradeV2_0 : IUpgradeRoutine
    {
        /// <summary>
        /// Identifies that the correction has been applied
        /// </summary>
        public const string CorrectionApplied = "2.0 data correction applied";

        /// <summary>
        /// From Version 1.2.0
        /// </summary>
        public Version From
        {
            get { return new Version(1, 2, 0); }
        }

        /// <summary>
        /// To version 2.0.0
        /// </summary>
        public Version To
        {
            get { return new Version(2, 0, 0); }
        }

        public void Upgrade(SQLiteRepository repository, IProviderServicesDataProxy dataProxy, Action<string> progressAction)
        {
            // The name step and CorrectEventType read the rebuilt ExportEmployee table, so both
            // must run after ChangeExportEmployeeStructure.
            ReadPdxPensionSchemesFromMDB(repository, dataProxy);
            RemoveAdditionalDataDuplicates(repository);
            ChangeExportEmployeeStructure(repository);
            AddEmployeeNameAndReference(repository, dataProxy);
            ClearSubmissionPath(repository, dataProxy);
            UpgradeCommon.CorrectEventType(repository, dataProxy);
            // Written only after every step has returned, so the marker exists only when the whole
            // sequence ran without throwing.
            repository.AddOrUpdate(new SystemLog() { DateTime = DateTime.Now, Description = CorrectionApplied });
        }

        /// <summary>
        /// Reads all summaries for system PDX summaries from MDB and turns them into synced schemes
        /// </summary>
        private void ReadPdxPensionSchemesFromMDB(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            var company = dataProxy.GetCompany();

            var mdbPensionSchemes = company.Navigation.PDXPensionSchemes();
            var providersPensionSchemes = company.Navigation.SchemesToUpload();

            // With no PDX schemes nothing is written, and the upload schemes go unused.
            if (mdbPensionSchemes != null && mdbPensionSchemes.Any())
            {
                var syncedSchemes = new System.Collections.Generic.List<SyncedSchemes>();
                foreach (var mdbScheme in mdbPensionSchemes)
                {
                    // Defaults come from the first upload scheme with the same PensionReference.
                    // When none matches, the text fields stay empty and both contributions stay 0
                    // as percentages.
                    var schemeWithDefaults = providersPensionSchemes.FirstOrDefault(p => p.PensionReference == mdbScheme.PensionReference);
                    string provider = string.Empty;
                    string providerReference = string.Empty;
                    string description = string.Empty;
                    double employeeContrib = 0;
                    var employeeContribType = SDK.DomainServices.Interfaces.PensionContributionType.Percentage;
                    double employerContrib = 0;
                    var employerContribType = SDK.DomainServices.Interfaces.PensionContributionType.Percentage;

                    if (schemeWithDefaults != null)
                    {
                        provider = schemeWithDefaults.Provider;
                        providerReference = schemeWithDefaults.ProvidersReference;
                        description = schemeWithDefaults.PensionDescription;
                        // A missing amount becomes 0 through GetValueOrDefault.
                        employeeContrib = schemeWithDefaults.EmployeePercentageOrAmountToDeduct.GetValueOrDefault();
                        employeeContribType = schemeWithDefaults.IsEmployeeDeductionPercentageOrAmount;
                        employerContrib = schemeWithDefaults.EmployerPercentageOrAmountToDeduct.GetValueOrDefault();
                        employerContribType = schemeWithDefaults.IsEmployerDeductionPercentageOrAmount;
                    }

                    // PensionReference is read with .Value, so each PDX scheme reaching this point
                    // is expected to carry one.
                    syncedSchemes.Add(new SyncedSchemes()
                    {
                        Provider = provider,
                        ProviderReference = providerReference,
                        PensionReference = mdbScheme.PensionReference.Value,
                        PensionUID = mdbScheme.PensionUID,
                        Description = description,
                        EmployeeContrib = employeeContrib,
                        EmployeeContribType = employeeContribType,
                        EmployerContrib = employerContrib,
                        EmployerContribType = employerContribType,
                        Primary = true // There is no concept of a primary scheme in the 1.2 version, we will just set all currently synced accounts as primary.
                    });
                }

                // All new schemes are inserted together in one AddMany call after the loop.
                repository.AddMany(syncedSchemes);
            }
        }

        private void RemoveAdditionalDataDuplicates(SQLiteRepository repository)
        {
            var currentAdditionalData = repository.Read<AdditionalData>().ToList();
            // Rows are grouped on PropertyName, Value and Provider together, and the first row of
            // each group is kept. For example, three rows sharing all three values leave one row
            // and delete two.
            var duplicates = currentAdditionalData.GroupBy(a => new { a.PropertyName, a.Value, a.Provider })
                .SelectMany(a => a.Skip(1)).ToList();

            repository.DeleteMany(duplicates);
        }

        private void ChangeExportEmployeeStructure(SQLiteRepository repository)
        {
            //Some migration steps use the old employee tables, and some use the new, so we cant just do a simple migration step
            repository.RenameTable("ExportEmployee", "ExportEmployee_v1_2");
            // Counted once, after the rename, and used as the stop point of the paging loop.
            int count = repository.Count<ExportEmployee_v1_2>("ExportEmployee_v1_2");
            if (count > 0)
            {
                int skip = 0;
                // Pages hold ten rows. With count 25 the loop reads at skip 0, 10 and 20, giving
                // 10, 10 and 5 rows, and stops when skip reaches 30.
                int take = 10;
                while (skip < count)
                {
                    // Ordering by ExportSubmissionId keeps the paging stable and places rows of
                    // the same submission next to each other, which the submission cache below
                    // relies on.
                    var items = repository.Read<ExportEmployee_v1_2>("ExportEmployee_v1_2").OrderBy(p => p.ExportSubmissionId).Skip(skip).Take(take).ToList();
                    if (items.Any())
                    {
                        var newEmps = new System.Collections.Generic.List<ExportEmployee>();
                        ExportSubmission submission = null;
                        foreach (var previousEmp in items)
                        {
                            // The submission is read again only when the id changes or the last
                            // lookup found none, so a run of rows for one submission costs one
                            // query.
                            if (submission == null || previousEmp.ExportSubmissionId != submission.Guid)
                            {
                                submission = repository.Read<ExportSubmission>().FirstOrDefault(s => s.Guid == previousEmp.ExportSubmissionId);
                            }

                            // If no submission matches the id, submission is null and there is no
                            // stored response.
                            var response = submission != null ? submission.TypedInstance<ExportResponse>() : null;
                            ExportSummary summary = null;
                            // With a stored response, the summary is taken from it, matched on
                            // payroll id, provider reference and pay period start; if no summary
                            // matches, Instance stays null. Without a response, the summary is
                            // built from the 1.2 row itself.
                            if (response != null)
                            {
                                summary = response.Summaries.FirstOrDefault(e => e.PayrollId == previousEmp.PayrollId && e.ProvidersReference == previousEmp.ProvidersReference && e.PayPeriodStart == previousEmp.PayPeriodStart);
                            }
                            else
                            {
                                summary = BuildExportSummaryFromEmployeeData(previousEmp);
                            }

                            // An empty or null EnrolmentType becomes null, and any other value is
                            // parsed as a long. AdditionalData moves into AdditionalDataObj, and
                            // the chosen summary becomes Instance.
                            newEmps.Add(new ExportEmployee()
                            {
                                ExportSubmissionId = previousEmp.ExportSubmissionId,
                                LogManagerExportId = previousEmp.LogManagerExportId,
                                FileName = previousEmp.FileName,
                                PaymentPeriod = EnumMapper.Map<EmployeePaymentPeriod, SDK.DomainServices.Interfaces.EmployeePaymentPeriod>(previousEmp.PaymentPeriod),
                                ProvidersReference = previousEmp.ProvidersReference,
                                PayrollId = previousEmp.PayrollId,
                                PayPeriodStart = previousEmp.PayPeriodStart,
                                EventType = previousEmp.EventType,
                                EnrolmentType = !string.IsNullOrEmpty(previousEmp.EnrolmentType) ? long.Parse(previousEmp.EnrolmentType) : (long?)null,
                                EmployerContribution = previousEmp.EmployerContribution,
                                MemberContribution = previousEmp.MemberContribution,
                                ActiveMembershipAchieved = previousEmp.ActiveMembershipAchieved,
                                LogEntry = previousEmp.LogEntry,
                                LogPriority = previousEmp.LogPriority,
                                State = previousEmp.State,
                                AdditionalDataObj = previousEmp.AdditionalData,
                                Instance = summary
                            });
                        }

                        repository.AddMany(newEmps);
                    }

                    // skip advances even when a page comes back empty, so the loop always ends
                    // after count / 10 passes, rounded up.
                    skip += take;
                }
            }

            // The old table is dropped whether or not it held rows.
            repository.DropTable("ExportEmployee_v1_2");
        }

        private void AddEmployeeNameAndReference(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            var company = dataProxy.GetCompany();
            var exportEmployees = repository.Read<ExportEmployee>().ToList();
            var dataservicesEmployees = company.Navigation.EmployeesForPDXSummaries();
            foreach (var emp in exportEmployees)
            {
                // Takes the first data services employee whose TruncatedPayrollId equals the row's
                // PayrollId, ignoring case, so 'ab12' matches 'AB12'. The name is the forename and
                // surname joined by one space.
                var employeeDetails = dataservicesEmployees.Where(e => string.Compare(e.TruncatedPayrollId, emp.PayrollId, StringComparison.InvariantCultureIgnoreCase) == 0).Select(e => new { Name = string.Format("{0} {1}", e.Forename, e.Surname), Reference = e.Reference }).FirstOrDefault();
                string fullName = string.Empty;
                int empReference = 0;
                // Without a match, Reference becomes 0 and FullName becomes empty, and every row
                // is saved either way.
                if (employeeDetails != null)
                {
                    fullName = employeeDetails.Name;
                    empReference = employeeDetails.Reference;
                }

                emp.Reference = empReference;
                emp.FullName = fullName;
                repository.AddOrUpdate(emp);
            }
        }

        /// <summary>
        /// Converts 1.2 Employee Data into 2.0 Export Summary
        /// </summary>
        private ExportSummary BuildExportSummaryFromEmployeeData(ExportEmployee_v1_2 employee)
        {
            // An empty EnrolmentType maps to -1 here, whereas the rebuilt ExportEmployee row
            // stores null for the same input. PaymentPeriod is converted between the API and
            // domain enumerations.
            return new ExportSummary()
            {
                ExportId = employee.LogManagerExportId,
                PaymentPeriod = SDK.AppServices.Mappers.EnumMapper.Map<SDK.API.Interfaces.Enumerations.EmployeePaymentPeriod, SDK.DomainServices.Interfaces.EmployeePaymentPeriod>(employee.PaymentPeriod),
                PayPeriodStart = employee.PayPeriodStart,
                ProvidersReference = employee.ProvidersReference,
                PayrollId = employee.PayrollId,
                DateOfBirth = employee.DateOfBirth,
                EventType = employee.EventType,
                EnrolmentType = !string.IsNullOrEmpty(employee.EnrolmentType) ? int.Parse(employee.EnrolmentType) : -1,
                PensionableEarnings = employee.PensionableEarnings,
                EmployerContribution = employee.EmployerContribution,
                MemberContribution = employee.MemberContribution,
                ActiveMembershipAchieved = employee.ActiveMembershipAchieved,
                LogEntry = employee.LogEntry,
                AdditionalData = employee.AdditionalData
            };
        }

        private void ClearSubmissionPath(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            // Only the first PersistedSettings row is changed; when there is no row, nothing is
            // written.
            var settings = repository.Read<PersistedSettings>().FirstOrDefault();
            if (settings != null)
            {
                settings.DefaultSubmissionsPath = string.Empty;
                repository.AddOrUpdate(settings);
            }
        }
    }
}
