/*
 * Reads the payments settings and the last-refreshed record through the data proxy, and writes
 * changes through the state's unit of work. Each method that changes settings first re-reads them
 * from the proxy, edits the copy it gets, then queues a single update.
 */
using Payments.DomainServices.Interfaces.DataProxy;
using Payments.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;

namespace Payments.DomainServices
{
    public class SettingsService : BaseDomainService, ISettingsService
    {
        private IPaymentsServicesDataProxy _dataProxy = null;

        public SettingsService(IPaymentsServicesDataProxy dataProxy)
        {
            this._dataProxy = dataProxy;
        }

        public Settings GetPaymentsSettings()
        {
            return this._dataProxy.GetPaymentsSettings();
        }

        public void UpdatePaymentsSettings(Settings settings)
        {
            State.UnitOfWork.Update<Settings>(settings);
        }

        public void ResetResyncSuggested()
        {
            // Re-reads the settings rather than taking them as a parameter, so the only change
            // against what the proxy returned is the resync flag.
            var settings = this.GetPaymentsSettings();
            settings.ResyncSuggested = false;
            State.UnitOfWork.Update<Settings>(settings);
        }

        public void UpdatePaymentsDatasetAssociation(Guid? datasetIdentifier = null)
        {
            Settings settings = this.GetPaymentsSettings();
            if (datasetIdentifier != null)
            {
                // The comparison is case-insensitive against the GUID in "N" format (32 hex
                // digits, no hyphens), so stored upper-case digits still count as the same
                // dataset. A different or missing stored identifier produces a new company
                // identifier, while the same one keeps the existing company identifier.
                if (string.Compare(settings.DatasetIdentifier, datasetIdentifier.Value.ToString("N"), true) != 0)
                {
                    // generate a new company identifier when dataset identifier changes
                    settings.CompanyIdentifier = Guid.NewGuid().ToString("N");
                }

                settings.DatasetIdentifier = datasetIdentifier.Value.ToString("N");
                settings.PaymentsEnabled = true;
                // Any non-null identifier, changed or not, re-enables payments and flags a resync,
                // which ResetResyncSuggested later clears.
                settings.ResyncSuggested = true;
            }
            else
            {
                // A null identifier only disables payments. The stored dataset identifier, company
                // identifier and resync flag stay as they were.
                settings.PaymentsEnabled = false;
            }

            State.UnitOfWork.Update<Settings>(settings);
        }

        public void UpdateDateLastRefreshed(SettingsDateLastRefreshed dateLastRefreshed)
        {
            State.UnitOfWork.Update<SettingsDateLastRefreshed>(dateLastRefreshed);
        }

        public SettingsDateLastRefreshed GetDateLastRefreshed()
        {
            return _dataProxy.GetDateDataWasLastRefreshed();
        }
    }
}
