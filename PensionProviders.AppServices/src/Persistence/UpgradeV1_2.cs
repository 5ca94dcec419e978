/*
 * Upgrade step from schema 1.1.0 to 1.2.0. It ignores the progress callback. It rebuilds four
 * tables, rewrites employee provider references from the company's scheme list, then deletes
 * duplicate AdditionalData rows, all through the repository directly.
 */
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using System;
using System.Linq;

namespace PensionProviders.AppServices.Persistence {
	/// <summary>
	/// V1.1.0.84:
	/// - Added Indexes
	/// - Corrected dodgy provider refs (Peoples Pension vs Now: Pensions)
	/// - Removed AdditionalData duplicates (identified by using distinct as it mistakenly had a unique key)
	/// </summary>
	class UpgradeV1_2 : IUpgradeRoutine
    {
		public Version From { get { return new Version(1, 1, 0); } }
		public Version To { get { return new Version(1, 2, 0); } }

		public void Upgrade(SQLiteRepository repository, IProviderServicesDataProxy dataProxy, Action<string> progressAction) {
			AddIndexes(repository);
			UpdateProviderRefs(repository, dataProxy);
		    RemoveAdditionalDataDuplicates(repository);
		}

		/// <summary>
		/// Each table's rows go into memory with ToList before the drop. The table is then
		/// recreated from the current mapping and refilled, so a failure between drop and refill
		/// loses that table's rows.
		/// </summary>
		private void AddIndexes(SQLiteRepository repository) {
			var data = repository.Read<ExportSubmission>().ToList();
			repository.DropTable<ExportSubmission>();
			repository.CreateTable<ExportSubmission>();
			repository.AddMany(data);

			var data2 = repository.Read<ExportEmployee_v1_2>().ToList();
			repository.DropTable<ExportEmployee_v1_2>();
			repository.CreateTable<ExportEmployee_v1_2>();
			repository.AddMany(data2);

			var data3 = repository.Read<ExportEvent>().ToList();
			repository.DropTable<ExportEvent>();
			repository.CreateTable<ExportEvent>();
			repository.AddMany(data3);

			var data4 = repository.Read<AdditionalData>().ToList();
			repository.DropTable<AdditionalData>();
			repository.CreateTable<AdditionalData>();
			repository.AddMany(data4);
		}

		private void UpdateProviderRefs(SQLiteRepository repository, IProviderServicesDataProxy dataProxy) {
			var schemes = dataProxy.GetCompany().Navigation.SchemesToUpdate()
				.Select(p => new {
					ProvidersReference = p.ProvidersReference,				// What the provider currently uses e.g. nowpensions
					SchemeReference = p.SchemeReference,					// What we figured out it should be
				})
				.Where(s => !string.IsNullOrEmpty(s.SchemeReference));		// Only ones we actually got right
			// The query is deferred, so the Contains call below re-runs it over the schemes for
			// each employee row.
			var schemeRefs = schemes.Select(s => s.SchemeReference);

			var employeesToAmend = repository.Read<ExportEmployee_v1_2>().Where(e => schemeRefs.Contains(e.ProvidersReference)).ToList();

			foreach (var employee in employeesToAmend) {
				// Finds a match for every employee, because each one was selected for matching
				// some SchemeReference. If several schemes share that reference, the first one
				// wins.
				var scheme = schemes.FirstOrDefault(s => s.SchemeReference == employee.ProvidersReference);
				employee.ProvidersReference = scheme.ProvidersReference;
				repository.AddOrUpdate(employee);
			}
		}

	    private void RemoveAdditionalDataDuplicates(SQLiteRepository repository) {
			// Groups rows by property name, value and provider, keeps the first row of each group
			// and deletes the rest. Three identical rows give two deletions.
			var duplicates = repository.Read<AdditionalData>().GroupBy(a => new {
				Property = a.PropertyName, Value = a.Value, Provider = a.Provider
			}).SelectMany(a => a.Skip(1)).ToList();
		    repository.DeleteMany(duplicates);
	    }
	}
}
