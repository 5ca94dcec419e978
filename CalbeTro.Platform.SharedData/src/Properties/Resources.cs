namespace CalbeTro.Platform.SharedData.Properties
{
    /// <summary>
    /// The captions of the shared data service's menu commands.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built on first use and reused after that. The base name must match the
                // namespace-qualified name of the embedded resource, or every lookup fails.
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("CalbeTro.Platform.SharedData.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// GetString returns null when the key is missing for both the current culture and the
        /// neutral resources.
        /// </summary>
        internal static string ToolsCaption { get { return ResourceManager.GetString("ToolsCaption"); } }
        internal static string CommonOptionsTitle { get { return ResourceManager.GetString("CommonOptionsTitle"); } }
    }
}
