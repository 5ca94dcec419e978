namespace CalbeTro.Platform.SharedData.Properties
{
    /// <summary>
    /// The texts and images of the SData options pages.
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
                    resourceMan = new global::System.Resources.ResourceManager("CalbeTro.Platform.SharedData.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string WindowCaption { get { return ResourceManager.GetString("WindowCaption"); } }
        internal static string InfoText { get { return ResourceManager.GetString("InfoText"); } }
        internal static string Info2Text { get { return ResourceManager.GetString("Info2Text"); } }
        internal static string httpLabel { get { return ResourceManager.GetString("httpLabel"); } }
        internal static string httpsLabel { get { return ResourceManager.GetString("httpsLabel"); } }
        internal static string PortNumber { get { return ResourceManager.GetString("PortNumber"); } }
        internal static string RecommendedLabel { get { return ResourceManager.GetString("RecommendedLabel"); } }
        internal static string btnApply { get { return ResourceManager.GetString("btnApply"); } }
        internal static string btnRestart { get { return ResourceManager.GetString("btnRestart"); } }
        internal static string CheckPort { get { return ResourceManager.GetString("CheckPort"); } }
        internal static string DisclaimerLabel { get { return ResourceManager.GetString("DisclaimerLabel"); } }
        internal static string DisclaimerLabel2 { get { return ResourceManager.GetString("DisclaimerLabel2"); } }
        internal static string DisclaimerLabel3 { get { return ResourceManager.GetString("DisclaimerLabel3"); } }
        internal static string lbStatus { get { return ResourceManager.GetString("lbStatus"); } }
        internal static string lbSSLInfo { get { return ResourceManager.GetString("lbSSLInfo"); } }
        internal static string StartSDataText { get { return ResourceManager.GetString("StartSDataText"); } }
        internal static string StopSDataText { get { return ResourceManager.GetString("StopSDataText"); } }
        internal static string tbStatus_On { get { return ResourceManager.GetString("tbStatus_On"); } }
        internal static string tbStatus_Off { get { return ResourceManager.GetString("tbStatus_Off"); } }
        internal static string HighestPortReached { get { return ResourceManager.GetString("HighestPortReached"); } }
        internal static string FirewallInfo { get { return ResourceManager.GetString("FirewallInfo"); } }
        internal static string FirewallInfo_SDataAllowed { get { return ResourceManager.GetString("FirewallInfo_SDataAllowed"); } }
        internal static string SData_WF_Open_Ok { get { return ResourceManager.GetString("SData_WF_Open_Ok"); } }
        internal static string SData_WF_Open_Error { get { return ResourceManager.GetString("SData_WF_Open_Error"); } }
        internal static string SettingsError { get { return ResourceManager.GetString("SettingsError"); } }

        /// <summary>
        /// The animation shown while the endpoint list loads; none is shipped, so the page shows
        /// no image.
        /// </summary>
        internal static global::System.Drawing.Image loading { get { return (global::System.Drawing.Image)ResourceManager.GetObject("loading"); } }
    }
}
