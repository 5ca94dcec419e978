using System;
using System.Diagnostics;
using lanbeLix;

namespace Common.UI.Helpers
{
    /// <summary>
    /// Opens a launchpad page (the payroll program's in-product web pages) for a module, over the
    /// program's main window.
    /// </summary>
    public static class LaunchpadHelper
    {
        /// <summary>
        /// Shows the page; forceShow shows it even when the user chose not to see it again or
        /// snoozed it. The module name says who asks; the launchpad window has its own title.
        /// </summary>
        public static void Launch(WebPage page, string moduleName, bool forceShow, string hash = "")
        {
            new LaunchpadManager().Launch(Process.GetCurrentProcess().MainWindowHandle, (int)page, forceShow, hash ?? string.Empty);
        }
    }
}
