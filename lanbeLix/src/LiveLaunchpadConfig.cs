/*
 * Supplies the live configuration. The base URI comes from a new LaunchpadConfiguration on each
 * read, and test-in-live mode is always off.
 */
namespace lanbeLix
{
    public class LiveLaunchpadConfig : Interfaces.ILaunchpadConfig
    {
        public string BaseUri => GetBaseUri();
        public bool TestInLive => false;
        public string TestHarnessUrl => string.Empty;

        private string GetBaseUri()
        {
            var config = new Model.Configuration.LaunchpadConfiguration();
            return config.BaseUri;
        }
    }
}
