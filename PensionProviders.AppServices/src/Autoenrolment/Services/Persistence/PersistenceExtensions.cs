/*
 * Null-tolerant extension helpers on SQLiteRepository: one appends a SystemLog row, the others
 * read and write the stored Version singleton. A null repository turns each call into a no-op, and
 * DatabaseVersion then returns null.
 */
namespace PensionProviders.AppServices.Persistence {
	static class PersistenceExtensions {
		#region SystemLog
		internal static void SystemLog(this SQLiteRepository repository, string description) {
			if (repository != null) {
				// The SystemLog constructor stamps the row with the current local time.
				repository.AddOrUpdate(new SystemLog {
					Description = description
				});
			}
		}
		#endregion System Log

		#region Database Version
		internal static Version DatabaseVersion(this SQLiteRepository repository) {
			return repository == null ? null : repository.ReadSingleton<Version>();
		}

		/// <summary>
		/// Writes only when both arguments are non-null, and returns the version given.
		/// </summary>
		internal static Version SetDatabaseVersion(this SQLiteRepository repository, Version version) {
			if (repository != null && version != null) {
				repository.WriteSingleton(version);
			}
			return version;
		}
		#endregion Database Version
	}
}
