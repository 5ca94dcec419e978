/*
 * Lists three message kinds: settings saved, and job-family or tier change confirmations.
 */
namespace GARRADEX.UI.Helpers
{

    public enum TieredPensionBroadcastMessageEnum
    {
        SettingsSaved,
        ConfirmJobFamilyChange,
        ConfirmTierChange
    }
}
