// Stand-in for Telerik's licensing (Telerik.Licensing) and UI automation switch
// (Telerik.Windows.Automation.Peers). No licence key ships with the stand-in.
namespace Telerik.Licensing
{
    public static class TelerikLicensing
    {
        /// <summary>
        /// The real call registers the component vendor's licence key for this process. The stand-in
        /// has no key to register, so the call does nothing.
        /// </summary>
        public static void Register()
        {
        }
    }
}

namespace Telerik.Windows.Automation.Peers
{
    public enum AutomationMode
    {
        Advanced,
        FrameworkOnly,
        Disabled
    }

    public static class AutomationManager
    {
        public static AutomationMode AutomationMode { get; set; } = AutomationMode.Advanced;
    }
}
