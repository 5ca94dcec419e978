/*
 * Launcher arguments that add an AEProvider choice to the base launch flags.
 */
using SDK.API.Interfaces.Enumerations;

namespace Common.UI.Helpers
{
    public class SendPensionDataLauncherArgs : LauncherArgs
    {
        public AEProvider Provider { get; set; }
    }
}
