/*
 * Restarts the machine by starting the system shutdown command with no window, without waiting for
 * it to finish.
 */
using System.Diagnostics;
using CalbeTro.Platform.Installation.SoftwareUpdates.Model.Interfaces;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// Restarts the computer through the system's shutdown command.
    /// </summary>
    public class DefaultOperatingSystem : IOperatingSystem
    {
        public void Restart()
        {
            // /r asks for a restart rather than a shutdown and /t 0 sets a zero-second delay, so
            // the restart begins at once.
            ProcessStartInfo oStartInfo = new ProcessStartInfo("shutdown", "/r /t 0");
            oStartInfo.UseShellExecute = false;
            oStartInfo.CreateNoWindow = true;
            Process.Start(oStartInfo);
        }
    }
}
