/*
 * Returns the test configuration when TestLaunchpadConfigManager reports one exists, otherwise the
 * live configuration.
 */
namespace lanbeLix
{
    public class LaunchpadConfigManager : Interfaces.ILaunchpadConfigManager
    {
        public Interfaces.ILaunchpadConfig Load()
        {
            if(TestLaunchpadConfigManager.Exists())
            {
                return TestLaunchpadConfigManager.Load();
            }
            return new LiveLaunchpadConfig();
        }
    }
}
