using System;
using PensionProviders.DomainServices.Interfaces.DataProxies;

namespace PensionProviders.AppServices.Persistence
{
    /// <summary>
    /// One step in a chain of data upgrades from one version to the next.
    /// </summary>
    internal interface IUpgradeRoutine
    {
        /// <summary>
        /// Gets the initial version number
        /// </summary>
        Version From { get; }

        /// <summary>
        /// Gets the destination version number
        /// </summary>
        Version To { get; }

        /// <summary>
        /// The method that will perform the update
        /// </summary>
        void Upgrade(SQLiteRepository repository, IProviderServicesDataProxy dataProxy, Action<string> progressAction);
    }
}
