namespace Common.Services
{
    using Interfaces;
    using Settings;

    /// <summary>
    /// The Cloud ID client, scope and audience with which a service agent signs in.
    /// </summary>
    public class ServiceAgentConfig : IServiceAgentConfig
    {
        public string ClientId { get; set; }
        public string Scope { get; set; }
        public string Audience { get; set; }

        /// <summary>
        /// Reads the ServiceAgent section of the settings; without one every value stays null.
        /// </summary>
        public static ServiceAgentConfig Load()
        {
            return Settings.Settings.GetSettings(Feature.ServiceAgent).FromJson<ServiceAgentConfig>(true);
        }
    }
}
