/*
 * Repeats the 1.2-to-2.0 data corrections on a 2.0 store that lacks the marker UpgradeV2_0 writes.
 * Upgrade looks for that CorrectionApplied text in SystemLog and acts only when no row carries it.
 * It then adds missing synced schemes, deletes duplicate additional data, fills in names for
 * export employees whose reference is 0, blanks the default submissions path and writes the
 * marker. It neither rebuilds the export employee table nor corrects event types. Its scheme and
 * name steps only add or update rows that are still missing that data.
 */
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using SDK.DomainServices;
using System;
using System.Linq;

namespace PensionProviders.AppServices.Persistence
{
    /// <summary>
    /// This upgrade provides a secondary upgrade to 2.0 where the upgrade has not worked or the database has become corrupt
    /// </summary>
    class UpgradeV2_1 : IUpgradeRoutine
    {
        /// <summary>
        /// From version 2.0.0
        /// </summary>
        public Version From
        {
            get { return new Version(2, 0, 0); }
        }

        /// <summary>
        /// To version 2.1.0
        /// </summary>
        public Version To
        {
            get { return new Version(2, 1, 0); }
        }

        public void Upgrade(SQLiteRepository repository, IProviderServicesDataProxy dataProxy, Action<string> progressAction)
        {
            // True only when no SystemLog row has the marker text. With no log rows at all, All
            // returns true and the steps run.
            var correctionApplied = repository.Read<SystemLog>().All(l => l.Description != UpgradeV2_0.CorrectionApplied);
            if (correctionApplied)
            {
                ApplyReadPdxPensionSchemesFromMDB(repository, dataProxy);
                RemoveAdditionalDataDuplicates(repository);
                AddEmployeeNameAndReference(repository, dataProxy);
                ClearSubmissionPath(repository, dataProxy);
                // A later run of this routine finds this marker and does nothing.
                repository.AddOrUpdate(new SystemLog() { DateTime = DateTime.Now, Description = UpgradeV2_0.CorrectionApplied });
            }
        }

        private void ApplyReadPdxPensionSchemesFromMDB(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            var company = dataProxy.GetCompany();

            var mdbPensionSchemes = company.Navigation.PDXPensionSchemes();
            var providersPensionSchemes = company.Navigation.SchemesToUpload();

            if (mdbPensionSchemes != null && mdbPensionSchemes.Any())
            {
                var syncedSchemes = new System.Collections.Generic.List<SyncedSchemes>();
                // Stored synced schemes are read once, before the loop, and any PDX scheme whose
                // PensionReference is already among them is skipped.
                var syncedSchemesList = repository.Read<SyncedSchemes>().ToList();
                foreach (var mdbScheme in mdbPensionSchemes)
                {
                    if (syncedSchemesList.All(s => s.PensionReference != mdbScheme.PensionReference))
                    {
                        // Defaults come from the first upload scheme with the same
                        // PensionReference; otherwise the text fields stay empty and the
                        // contributions stay 0 as percentages.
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
                            employeeContrib = schemeWithDefaults.EmployeePercentageOrAmountToDeduct.GetValueOrDefault();
                            employeeContribType = schemeWithDefaults.IsEmployeeDeductionPercentageOrAmount;
                            employerContrib = schemeWithDefaults.EmployerPercentageOrAmountToDeduct.GetValueOrDefault();
                            employerContribType = schemeWithDefaults.IsEmployerDeductionPercentageOrAmount;
                        }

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
                }

                // If every PDX scheme is already synced, AddMany receives an empty list.
                repository.AddMany(syncedSchemes);
            }
        }

        private void RemoveAdditionalDataDuplicates(SQLiteRepository repository)
        {
            // Keeps the first row for each PropertyName, Value and Provider combination and
            // deletes the rest, so a store without duplicates loses nothing.
            var currentAdditionalData = repository.Read<AdditionalData>().ToList();
            var duplicates = currentAdditionalData.GroupBy(a => new { a.PropertyName, a.Value, a.Provider })
                .SelectMany(a => a.Skip(1)).ToList();

            repository.DeleteMany(duplicates);
        }

        /// <summary>
        /// Added into v2.1 because in the v2.0 upgrade path the FullName was ommitted for this now required property.
        /// </summary>
        private void AddEmployeeNameAndReference(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            var company = dataProxy.GetCompany();
            // Only rows whose Reference is still 0 are revisited, so employees already matched
            // keep their name and reference.
            var exportEmployees = repository.Read<ExportEmployee>().Where(e => e.Reference == 0).ToList();
            var dataservicesEmployees = company.Navigation.EmployeesForPDXSummaries();
            foreach (var emp in exportEmployees)
            {
                // We need to look up the employee reference in the data services database as the 1.2 EmployeeData has been deprecated
                var employeeDetails = dataservicesEmployees.Where(e => string.Compare(e.TruncatedPayrollId, emp.PayrollId, StringComparison.InvariantCultureIgnoreCase) == 0).Select(e => new { Name = string.Format("{0} {1}", e.Forename, e.Surname), Reference = e.Reference }).FirstOrDefault();
                // Matching compares TruncatedPayrollId with PayrollId ignoring case, and the first
                // match wins. No match leaves Reference 0 and FullName empty, and the row is saved
                // either way.
                string fullName = string.Empty;
                int empReference = 0;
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

        private void ClearSubmissionPath(SQLiteRepository repository, IProviderServicesDataProxy dataProxy)
        {
            // Only the first settings row is blanked; when there is none, nothing is written.
            var settings = repository.Read<PersistedSettings>().FirstOrDefault();
            if (settings != null)
            {
                settings.DefaultSubmissionsPath = string.Empty;
                repository.AddOrUpdate(settings);
            }
        }
    }
}
