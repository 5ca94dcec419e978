/*
 * Returns fixed settings answers in place of the settings service: payments are reported enabled
 * and authorised. Commands return the shared DesignTimeResult.Instance without changing anything.
 * GetSettings is the only member that changes state, rewriting one SettingsDTO kept for the life
 * of the object.
 */
using System;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace SPS.UI.DesignTime
{
    public class DesignTimeSettingsOperations : ISettingsOperations
    {
        private SettingsDTO _defaultSettings = new SettingsDTO();

        public IResult DisablePayments(CommandOperation operation)
        {
            return DesignTimeResult.Instance;
        }

        public IResult EnablePayments(CommandOperation operation, Guid datasetIdentifier)
        {
            return DesignTimeResult.Instance;
        }

        /// <summary>
        /// Overwrites the same _defaultSettings on each call, so an object returned earlier shows
        /// the change. DatasetIdentifier is a new GUID each time, in the N format of 32 hex digits
        /// without hyphens.
        /// </summary>
        IResult<SettingsDTO> ISettingsOperations.GetSettings()
        {
            _defaultSettings.PaymentsEnabled = true;
            _defaultSettings.DatasetIdentifier = Guid.NewGuid().ToString("N");
            _defaultSettings.PayHMRCWithPayments = false;

            return new DesignTimeResult<SettingsDTO>() {Data = _defaultSettings};
        }

        public IResult<bool> IsPaymentsEnabled()
        {
            return new DesignTimeResult<bool>() { Data = true };
        }

        public IResult UpdateSettings(CommandOperation operation, SettingsDTO settings)
        {
            return DesignTimeResult.Instance;
        }

        public IResult<bool> IsAuthorised()
        {
            return new DesignTimeResult<bool>() { Data = true };
        }

        public IResult ClearAuthorisationAccessTokens()
        {
            throw new NotSupportedException();
        }

        public IResult<bool> ClearAuthorisationManager()
        {
            return new DesignTimeResult<bool>() { Data = true };
        }

        public string UserUuid => null;
    }
}
