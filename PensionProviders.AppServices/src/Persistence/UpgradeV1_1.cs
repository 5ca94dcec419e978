using PensionProviders.DomainServices.Interfaces.DataProxies;

using System;

namespace PensionProviders.AppServices.Persistence {
	/// <summary>
	/// V1.1.0.1:
	/// - Added AdditionalData table
	/// - Added ExportEmployee.Export_Reason to replace ExportSubmission.Export_Reason
	/// - Removed ExportSubmission.Export_Reason
	/// </summary>
	class UpgradeV1_1 : IUpgradeRoutine
    {
		public Version From { get { return new Version(1, 0, 0); } }
		public Version To { get { return new Version(1, 1, 0); } }

		/// <summary>
		/// Intentionally empty: the version is moved from 1.0.0 to 1.1.0 with no data changes.
		/// </summary>
		public void Upgrade(SQLiteRepository repository, IProviderServicesDataProxy dataProxy, Action<string> progressAction) { }
	}
}
