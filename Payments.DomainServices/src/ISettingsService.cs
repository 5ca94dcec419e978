/*
 * Declares a disposable domain service for reading and updating payment settings, the associated
 * dataset identifier and the last-refreshed record.
 */
using System;
using Payments.DomainServices.Projections;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices
{
    public interface ISettingsService : IDomainService, IDisposable
    {
        Settings GetPaymentsSettings();

        void ResetResyncSuggested();

        void UpdatePaymentsSettings(Settings settings);

        /// <summary>
        /// Omitting the argument passes null as the dataset identifier.
        /// </summary>
        void UpdatePaymentsDatasetAssociation(Guid? datasetIdentifier = null);

        void UpdateDateLastRefreshed(SettingsDateLastRefreshed dateLastRefreshed);

        SettingsDateLastRefreshed GetDateLastRefreshed();
    }
}
