namespace CalbeTro.Platform.Installation.SoftwareUpdates
{
    /// <summary>
    /// The service's menu captions and the image of its Check for Updates command.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("CalbeTro.Platform.Installation.SoftwareUpdates.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string HelpCommandCaption
        {
            get { return ResourceManager.GetString("HelpCommandCaption"); }
        }

        internal static string CheckForUpdatesCommandCaption
        {
            get { return ResourceManager.GetString("CheckForUpdatesCommandCaption"); }
        }

        internal static global::System.Drawing.Bitmap Shield
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Shield"); }
        }
    }
}
