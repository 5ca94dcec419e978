using System;
using CalbeTro.Platform.Installation.SoftwareUpdates.Model.Interfaces;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// Asks whether to restart the computer after updates that need it, and restarts on Yes.
    /// </summary>
    public class SystemRestart
    {
        private readonly IOperatingSystem _oOperatingSystem;

        public SystemRestart(IOperatingSystem oOperatingSystem)
        {
            _oOperatingSystem = oOperatingSystem;
        }

        public void Run(Func<UserResponse> getUserResponse)
        {
            if (getUserResponse() == UserResponse.Yes)
            {
                _oOperatingSystem.Restart();
            }
        }
    }
}
