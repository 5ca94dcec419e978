/*
 * Creates, configures and shows host windows for a client proxy and server manager, keyed by page
 * ID. It can also return an existing user window instead of creating a new one. Each
 * ShowHostWindow overload adds parameters in turn: a hash, a hidden flag, and then a window size
 * with a parameter builder.
 */
using LanbeLix.Browser.Interfaces;
using System;

namespace lanbeLix.Interfaces
{
    public interface IHostWindowManager
    {
        /// <summary>
        /// Differs from the next overload only by the optional window size. Both overloads default
        /// the server manager to null and the page ID to 0.
        /// </summary>
        IHostWindow CreateHostWindow(IClientProxy clientProxy, IServerManager serverManager = null, int pageID = 0, IWindowSize windowSize = null);
        IHostWindow CreateHostWindow(IClientProxy clientProxy, IServerManager serverManager = null, int pageID = 0);
        IHostWindow TryGetExistingUserWindow();
        void ConfigureHostWindow(IHostWindow hostWindow, IServerManager serverManager, int pageID);
        void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager);
        void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash);
        void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash, bool hidden);
        void ShowHostWindow(int pageId, IntPtr parent, IClientProxy clientProxy, IServerManager serverManager, string hash, bool hidden, IWindowSize windowSize, IParameterBuilder parameterBuilder);
    }
}
