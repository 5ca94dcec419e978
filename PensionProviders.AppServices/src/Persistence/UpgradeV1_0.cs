using PensionProviders.DomainServices.Interfaces.DataProxies;

using System;

namespace PensionProviders.AppServices.Persistence {
	/// <summary>
	/// V1.0.0.230:
	/// - Forget upgrading for legacy local processing, just ditch that data as we don't want it anymore and start from scratch
	/// </summary>
	class UpgradeV1_0 : IUpgradeRoutine
    {
		public Version From { get { return new Version(0, 0, 0); } }
		public Version To { get { return new Version(1, 0, 0); } }

		/// <summary>
		/// Intentionally empty: legacy data is not carried forward into 1.0.0.
		/// </summary>
		public void Upgrade(SQLiteRepository repository, IProviderServicesDataProxy dataProxy, Action<string> progressAction) { }
	}
}
