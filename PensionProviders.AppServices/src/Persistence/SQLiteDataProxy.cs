/*
 * Read-only queries over a repository of export submissions, export events, exported employees,
 * additional data, synced schemes, import history, watermarks, settings and system log entries.
 * The base class supplies the Repository, and every method starts from Repository.Read<T>() (or
 * the count helpers) and filters, orders or projects the rows with LINQ. Provider matching is not
 * uniform: some queries lower-case the argument, some compare it as given, and the
 * provider-setting lookup ignores case. Only the count and existence checks, plus the
 * provider-setting lookup, return a neutral value when Repository is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PensionProviders.AppServices.Persistence
{
    internal class SQLiteDataProxy : BaseDataProxy, ISQLiteDataProxy
    {

        /// <summary>
        /// Hands the repository to the base class, which exposes it through the Repository property
        /// used by every query below.
        /// </summary>
        public SQLiteDataProxy(SQLiteRepository repository) : base(repository)
        {

        }


        public ICollection<ExportSubmission> GetExportSubmissions()
        {
            // Newest submissions come first because the sort is descending on CreationDate.
            return Repository.Read<ExportSubmission>().OrderByDescending(s => s.CreationDate).ToList();
        }

        public int GetNumberExportSubmissions()
        {
            // With no repository the count is reported as zero rather than queried.
            if (Repository == null) return 0;
            return Repository.Count<ExportSubmission>();
        }

        public int GetNumberCompletedSubmissions()
        {
            if (Repository == null) return 0;
            // Counts distinct ExportSubmissionId values in ExportEmployee rows that satisfy the
            // raw filter text, which is passed through unchanged.
            return Repository.CountDistinctQuery("ExportSubmissionId", "ExportEmployee", "State = 4");
        }

        public ICollection<ExportSubmission> GetExportSubmissionsForLastYear(string provider)
        {
            // The cutoff is 366 days before midnight today, so the window still spans a full year
            // when it includes a leap day.
            var earliestDate = DateTime.Today.Subtract(new TimeSpan(366,0,0,0));
            return
                Repository.Read<ExportSubmission>()
                    .Where(es => es.Provider == provider && es.CreationDate >= earliestDate)
                    .ToList();
        }

        public ExportSubmission GetExportSubmission(Guid submissionUid)
        {
            return Repository.Read<ExportSubmission>().FirstOrDefault(s => s.Guid == submissionUid);
        }

        public int GetExportGroupId()
        {
            // DefaultIfEmpty yields one null element when there are no submissions, which the
            // selector maps to 0, so the first group id is 1; if the highest stored
            // LogManagerGroupId is 7, the result is 8.
            return Repository.Read<ExportSubmission>().DefaultIfEmpty().Max(s => s != null ? s.LogManagerGroupId : 0) + 1;
        }

        /// <summary>
        /// The provider is compared exactly as passed, unlike the overload below, which lower-cases
        /// it.
        /// </summary>
        public ICollection<AdditionalData> GetAdditionalData(string provider)
        {
            return
                Repository.Read<AdditionalData>().Where(p => p.Provider == provider).ToList();
        }

        public List<AdditionalData> GetAdditionalData(string provider, string propertyName)
        {
            // Only rows whose stored Provider is already lower case can match, because the
            // argument is lowered but the stored value is not.
            return
                Repository.Read<AdditionalData>().Where(p => p.Provider == provider.ToLower() && p.PropertyName == propertyName).ToList();
        }


        public ExportEvent GetInProgressExportEvent(string provider)
        {
            // Returns the first in-progress dispatch for the lower-cased provider regardless of
            // event type, or null when none is running.
            return Repository.Read<ExportEvent>().FirstOrDefault(e => e.Provider == provider.ToLower() && e.Status == Interfaces.ProviderProductStatus.DispatchInProgress);
        }

        public ExportEvent GetInProgressPreviewEvent(string provider)
        {
            // Masking EventType with Preview tests the preview bit, so events that combine Preview
            // with other flags still match.
            return Repository.Read<ExportEvent>().FirstOrDefault(e => (e.EventType & AppServices.Providers.Json.RequestType.Preview) == AppServices.Providers.Json.RequestType.Preview
            && e.Status == Interfaces.ProviderProductStatus.DispatchInProgress && provider.ToLower() == e.Provider);
        }

        public ICollection<ExportEvent> GetInProgressExportEvents()
        {
            // Keeps in-progress events that carry the Csv bit, the Web bit or both; an in-progress
            // preview without either bit is excluded.
            return
                Repository.Read<ExportEvent>()
                    .Where(
                        e =>
                            e.Status == Interfaces.ProviderProductStatus.DispatchInProgress &&
                            ((e.EventType & Providers.Json.RequestType.Csv) == Providers.Json.RequestType.Csv ||
                             (e.EventType & Providers.Json.RequestType.Web) == Providers.Json.RequestType.Web)).ToList();
        }

        public ICollection<ExportEvent> GetInProgressPreviewEvents()
        {
            return Repository.Read<ExportEvent>().Where(e => e.Status == Interfaces.ProviderProductStatus.DispatchInProgress && (e.EventType & Providers.Json.RequestType.Preview) == Providers.Json.RequestType.Preview).ToList();
        }

        public ICollection<ExportEvent> GetAnyInProgressExportEvents()
        {
            // No event-type filter is applied, so previews, CSV and web dispatches are all
            // returned.
            return Repository.Read<ExportEvent>().Where(e => e.Status == Interfaces.ProviderProductStatus.DispatchInProgress).ToList();
        }

        public ICollection<ExportEvent> GetAllExportEvents()
        {
            return Repository.Read<ExportEvent>().ToList();
        }

        public ExportEvent GetExportEvent(Guid requestId)
        {
            return Repository.Read<ExportEvent>().FirstOrDefault(e => e.Guid == requestId);
        }

        public ExportEvent GetExportEvent(Providers.Json.RequestType requestType)
        {
            // The masked value must equal requestType, so every flag in requestType has to be set
            // on the event; for a combined Csv and Web request, an event with only Csv does not
            // match. The most recently updated match wins.
            return Repository.Read<ExportEvent>().Where(e => (AppServices.Providers.Json.RequestType)((int) e.EventType & (int)requestType) == requestType)
                .OrderByDescending(d => d.LastUpdated).FirstOrDefault();
        }

        public ICollection<ExportEmployee> GetExportEmployees()
        {
            return Repository.Read<ExportEmployee>().ToList();
        }

        public ICollection<ExportEmployee> GetExportEmployees(int exportId)
        {
            // Filters on LogManagerExportId, the same counter that GetExportId advances.
            return Repository.Read<ExportEmployee>().Where(e => e.LogManagerExportId == exportId).ToList();
        }

        public ICollection<ExportEmployee> GetExportEmployees(Guid submissionUid, Interfaces.ImportExportStateType state)
        {
            return Repository.Read<ExportEmployee>().Where(e => e.ExportSubmissionId == submissionUid && e.State == state).ToList();
        }

        public ICollection<ExportEmployee> GetExportEmployees(int exportId, Interfaces.ImportExportStateType state)
        {
            return Repository.Read<ExportEmployee>().Where(e => e.LogManagerExportId == exportId && e.State == state).ToList();
        }

        public ICollection<ExportEmployee> GetExportEmployees(string providerReference)
        {
            return Repository.Read<ExportEmployee>().Where(e => e.ProvidersReference == providerReference).ToList();
        }

        public ICollection<ExportEmployee> GetExportEmployeesWithSchemeRefAsProviderRef(IEnumerable<string> schemeReferences)
        {
            // Matches employees whose ProvidersReference appears in the supplied scheme
            // references.
            return Repository.Read<ExportEmployee>().Where(e => schemeReferences.Contains(e.ProvidersReference)).ToList();
        }

        public ICollection<ExportEmployee> GetRejectedExportEmployees()
        {
            return Repository.Read<ExportEmployee>().Where(s => s.State == Interfaces.ImportExportStateType.Rejected).ToList();
        }

        public int GetNumberExportEmployees(Guid submissionUid)
        {
            return Repository.Read<ExportEmployee>().Count(s => s.ExportSubmissionId == submissionUid);
        }

        public int GetExportId()
        {
           // Same next-id pattern as GetExportGroupId: an empty table gives 1, and otherwise the
           // result is one more than the largest LogManagerExportId.
           return Repository.Read<ExportEmployee>().DefaultIfEmpty().Max(s => s != null ? s.LogManagerExportId : 0) + 1;
        }

        public PersistedSettings GetPersistedSettings()
        {
            // Returns the first settings row, or null when none has been stored.
            return Repository.Read<PersistedSettings>().FirstOrDefault();
        }

        public ICollection<SyncedSchemes> GetSyncedSchemes()
        {
            return Repository.Read<SyncedSchemes>().ToList();
        }

        public ICollection<string> GetMatchedSyncedSchemePensionUIDs(string provider)
        {
            // Like the lower-casing queries above, only stored providers that are already lower
            // case match.
            var syncedSchemes =
                Repository.Read<SyncedSchemes>().Where(s => s.Provider == provider.ToLower()).ToList();
            return syncedSchemes.Select(s => s.PensionUID).ToList();
        }

        public IEnumerable<IGrouping<DateTime, EmployeeImportHistory>> GetImportHistory()
        {
            // Rows applied with an identical DateTimeApplied form one group, and the groups are
            // ordered newest first.
            return Repository.Read<EmployeeImportHistory>().GroupBy(a => a.DateTimeApplied).OrderByDescending(g => g.Key);
        }

        public ImportWatermark GetImportWatermark(string provider)
        {
            // Exact, case-sensitive provider match; returns null if no watermark has been stored
            // for the provider.
            return Repository.Read<ImportWatermark>().FirstOrDefault(imp => imp.Provider == provider);
        }

        public bool DoesSystemLogEntryExist(string description)
        {
            // Reports false instead of querying when there is no repository.
            if (Repository == null) return false;
            return Repository.Read<SystemLog>().Any(l => l.Description == description);
        }

        #region NDC

        /// <summary>
        /// Each check in this region answers whether any row of one table belongs to the provider,
        /// comparing Provider exactly and returning false when there is no repository.
        /// </summary>
        public bool ExportSubmissionsAny(string provider)
        {
            if (Repository == null) return false;
            return Repository.Read<ExportSubmission>().Where(record => record.Provider == provider).Any();
        }

        public bool AdditionalDataAny(string provider)
        {
            if (Repository == null) return false;
            return Repository.Read<AdditionalData>().Where(record => record.Provider == provider).Any();
        }

        public bool EmployeeImportHistoryAny(string provider)
        {
            if (Repository == null) return false;
            return Repository.Read<EmployeeImportHistory>().Where(record => record.Provider == provider).Any();
        }

        public bool ExportEventAny(string provider)
        {
            if (Repository == null) return false;
            return Repository.Read<ExportEvent>().Where(record => record.Provider == provider).Any();
        }


        public bool ImportWatermarkAny(string provider)
        {
            if (Repository == null) return false;
            return Repository.Read<ImportWatermark>().Where(record => record.Provider == provider).Any();
        }

        public bool SyncedSchemesAny(string provider)
        {
            if (Repository == null) return false;
            return Repository.Read<SyncedSchemes>().Where(record => record.Provider == provider).Any();
        }

        #endregion NDC



        public ProviderSetting GetProviderSetting(string provider)
        {
            if (Repository != null)
            {
                // Passing true to string.Compare makes the name match ignore case, so a setting
                // stored under a differently cased name is still found.
                var result = Repository.Read<ProviderSetting>()
                    .FirstOrDefault(imp => string.Compare(imp.Name, provider, true) == 0);
                // Both the no-match branch and the missing-repository branch give null, so callers
                // cannot tell the two cases apart.
                if (result == null)
                {
                    return null;
                }
                else
                {
                    return result;
                }
            }
            else
            {
                return null;
            }
        }




    }
}
