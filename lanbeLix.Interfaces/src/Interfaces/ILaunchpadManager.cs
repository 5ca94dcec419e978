/*
 * Opens launchpad pages in a window under a native parent handle, by URL or by page ID. Page
 * launches can add a force-show flag, a hash and a hidden flag, in that order. Every Launch
 * overload takes an optional parameter builder. LaunchWindow takes all of its settings bundled in
 * one IWindowLaunchOptions.
 */
using System;
using LanbeLix.Browser.Interfaces;

namespace lanbeLix.Interfaces
{
    public interface ILaunchpadManager
    {
        void Launch(IntPtr parent, string url, IParameterBuilder parameterBuilder = null);
        void Launch(IntPtr parent, string url, bool useUserSettings, IParameterBuilder parameterBuilder = null, bool canResize = false);
        void Launch(IntPtr parent, int pageId, IParameterBuilder parameterBuilder = null);
        void Launch(IntPtr parent, int pageId, bool forceShow, IParameterBuilder parameterBuilder = null);
        void Launch(IntPtr parent, int pageId, bool forceShow, string hash, IParameterBuilder parameterBuilder = null);
        void Launch(IntPtr parent, int pageId, bool forceShow, string hash, bool hidden, IParameterBuilder parameterBuilder = null);
        void LaunchWindow(IWindowLaunchOptions options);
        void RegisterHandler(IClientHandler handler);
        /// <summary>
        /// A window size the manager keeps and that callers can get or set.
        /// </summary>
        IWindowSize WindowSize { get; set; }
    }
}
