using System;
using System.Collections.Generic;
using System.Linq;
using PensionProviders.AppServices.Providers.Json;

namespace PensionProviders.AppServices.Persistence
{
	/// <summary>
	/// Read-only queries over the SQLite store; writes go through the repository instead.
	/// </summary>
	internal interface ISQLiteDataProxy
	{
		PersistedSettings GetPersistedSettings();
		/// <summary>
		/// Most queries take a provider name; ExportCommand stores it lower-cased, so callers
		/// should pass it in that form.
		/// </summary>
		ICollection<ExportSubmission> GetExportSubmissionsForLastYear(string provider);

		ICollection<AdditionalData> GetAdditionalData(string provider);
	    List<AdditionalData> GetAdditionalData(string provider, string propertyName);

		//Export
		ExportEvent GetInProgressExportEvent(string provider);
		/// <summary>
		/// Returns a single event per provider; callers should expect null when none is in
		/// progress.
		/// </summary>
		ExportEvent GetInProgressPreviewEvent(string provider);
		ICollection<ExportEvent> GetInProgressPreviewEvents();
		ICollection<ExportEvent> GetInProgressExportEvents();
		/// <summary>
		/// Kept separate from GetInProgressExportEvents, which covers exports only, and from the
		/// preview variants.
		/// </summary>
		ICollection<ExportEvent> GetAnyInProgressExportEvents();
		ICollection<ExportEvent> GetAllExportEvents();

		/// <summary>
		/// Retrieves a specific export event
		/// </summary>
		/// <param name="requestId">The request Id of the export event</param>
		/// <returns>An ExportEvent object</returns>
		ExportEvent GetExportEvent(Guid requestId);

		/// <summary>
		/// Retrieves an export event of a specific RequestType
		/// </summary>
		/// <param name="requestType">The RequestType to filter by</param>
		/// <returns>An ExportEvent object</returns>
		ExportEvent GetExportEvent(RequestType requestType);
		ICollection<ExportEmployee> GetExportEmployees();
		ICollection<ExportEmployee> GetExportEmployees(int exportId);

		/// <summary>
		/// Retrieve the employees in a specific submission, filtered by state
		/// </summary>
		ICollection<ExportEmployee> GetExportEmployees(Guid submissionUid, Interfaces.ImportExportStateType state);

		/// <summary>
		/// The int overloads filter by export id, and the Guid overload filters by submission uid.
		/// </summary>
		ICollection<ExportEmployee> GetExportEmployees(int exportId, Interfaces.ImportExportStateType state);
		ICollection<ExportEmployee> GetExportEmployees(string providerReference);
		/// <summary>
		/// Matches employees whose provider reference equals one of the given scheme references; an
		/// empty list should match none.
		/// </summary>
		ICollection<ExportEmployee> GetExportEmployeesWithSchemeRefAsProviderRef(IEnumerable<string> schemeReferences);
		ICollection<ExportEmployee> GetRejectedExportEmployees();
		int GetNumberExportSubmissions();
		int GetNumberCompletedSubmissions();
		int GetNumberExportEmployees(Guid submissionUid);
		ICollection<ExportSubmission> GetExportSubmissions();
		ExportSubmission GetExportSubmission(Guid submissionUid);
		int GetExportGroupId();
		int GetExportId();
		ICollection<SyncedSchemes> GetSyncedSchemes();
		ICollection<string> GetMatchedSyncedSchemePensionUIDs(string provider);

		/// <summary>
		/// Gets the import history
		/// </summary>
		/// <returns>Employee history grouped by effective date descending</returns>
		IEnumerable<IGrouping<DateTime, EmployeeImportHistory>> GetImportHistory();

		/// <summary>
		/// Gets the import watermark
		/// </summary>
		/// <returns>An ImportWatermark object</returns>
		ImportWatermark GetImportWatermark(string provider);
		/// <summary>
		/// The Any checks let callers test for existing rows per provider without loading them.
		/// </summary>
		bool DoesSystemLogEntryExist(string description);
		bool ExportSubmissionsAny(string provider);
		bool AdditionalDataAny(string provider);
		bool EmployeeImportHistoryAny(string provider);
		bool ExportEventAny(string provider);
		bool ImportWatermarkAny(string provider);
		bool SyncedSchemesAny(string provider);

		/// <summary>
		/// Retrieves the ProviderSetting object for the current provider
		/// </summary>
		ProviderSetting GetProviderSetting(string provider);
	}
}
