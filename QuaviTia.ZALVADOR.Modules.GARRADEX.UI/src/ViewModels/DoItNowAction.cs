/*
 * Lists five actions, usable only inside this assembly, from settings to pension centre.
 */
namespace GARRADEX.UI.ViewModels
{
    internal enum DoItNowAction
    {
        LaunchSettings,
        SetupNewTieredPension,
        CloseExistingTieredPensions,
        LaunchAssessment,
        LaunchPensionCentre
    }
}
