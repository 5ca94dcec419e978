using System;
using lanbeLix;

namespace Common.UI.Helpers
{
    /// <summary>
    /// Opens a launchpad page from the modules' screens through the launchpad manager, with the
    /// manager's own rules (connection, page version, "don't show again", snooze); forceShow
    /// shows the page even when the user dismissed or snoozed it. The title is the name of the
    /// module that asks; the launchpad window shows the page's own.
    /// </summary>
    public static class LaunchpadHelper
    {
        public static void Launch(WebPage page, string title, bool forceShow, string hash = "")
        {
            new LaunchpadManager().Launch(IntPtr.Zero, (int)page, forceShow, hash ?? string.Empty);
        }
    }
}
