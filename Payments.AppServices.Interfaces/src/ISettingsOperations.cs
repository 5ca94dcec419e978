#region

using System;
using System.ComponentModel;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

#endregion

namespace Payments.AppServices.Interfaces
{
    /// <summary>
    ///     Interface definining a set of common Settings Operations.
    /// </summary>
    [Description("Settings Operations")]
    public interface ISettingsOperations
    {
        IResult<SettingsDTO> GetSettings();
        IResult UpdateSettings(CommandOperation operation, SettingsDTO settings);

        /// <summary>
        /// The user identifier used by the service.
        /// </summary>
        string UserUuid { get; }


        /// <summary>
        ///     This method will clear the AuthorisationManager data.
        ///     This includes and logging user (Bank and Dataset).
        /// </summary>
        /// <returns></returns>
        /// <remarks>USE WITH CAUTION.</remarks>
        IResult<bool> ClearAuthorisationManager();

        /// <summary>
        ///     Returns whether payments are enabled.
        /// </summary>
        IResult<bool> IsPaymentsEnabled();

        /// <summary>
        ///     Enables payments for the given dataset.
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="datasetIdentifier">The identifier of the dataset</param>
        /// <returns></returns>
        IResult EnablePayments(CommandOperation operation, Guid datasetIdentifier);

        /// <summary>
        /// Turns off payments; EnablePayments needs a dataset again afterwards.
        /// </summary>
        IResult DisablePayments(CommandOperation operation);


        /// <summary>
        /// Wraps IAuthorisationManager.IsAuthorised in a result.
        /// </summary>
        IResult<bool> IsAuthorised();
        IResult ClearAuthorisationAccessTokens();
    }
}
