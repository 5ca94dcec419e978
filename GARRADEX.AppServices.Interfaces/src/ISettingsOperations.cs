/*
 * Settings operations: read and update the SettingsDTO, switch tiered pensions on or off, and ask
 * whether they are enabled. The two write methods take a CommandOperation.
 */
using GARRADEX.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using System.ComponentModel;

namespace GARRADEX.AppServices.Interfaces
{
    // App Service descriptor
    [Description("Settings Operations")]
    public interface ISettingsOperations
    {
        IResult<SettingsDTO> GetSettings();

        IResult UpdateSettings(CommandOperation operation, SettingsDTO settingsDTO);

        IResult EnableTieredPensions(CommandOperation operation, bool activate);

        IResult<bool> IsTieredPensionsEnabled();
    }
}
