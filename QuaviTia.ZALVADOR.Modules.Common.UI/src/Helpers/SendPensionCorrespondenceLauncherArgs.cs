/*
 * Launcher arguments that add ShowSettings and ShowAlerts flags to the base launch flags.
 */
namespace Common.UI.Helpers
{
    public class SendPensionCorrespondenceLauncherArgs : LauncherArgs
    {
        public bool ShowSettings { get; set; }

        public bool ShowAlerts { get; set; }
    }
}
