using CalbeTro.Platform.Persistence;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// Where the platform's software-update files live on this machine.
    /// </summary>
    public class DeploymentAttributeBuilder
    {
        /// <summary>
        /// The platform's data folder, which holds the update settings, the repository and the
        /// updater's temporary copy.
        /// </summary>
        public string GetFolderPath()
        {
            return SharedDataHelper.DataFolder;
        }
    }
}
