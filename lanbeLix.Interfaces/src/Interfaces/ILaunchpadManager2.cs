using System;

namespace lanbeLix.Interfaces
{
    /// <summary>
    /// Separate interface so web help can be added without changing ILaunchpadManager.
    /// </summary>
    public interface ILaunchpadManager2
    {
        /// <summary>
        /// Launches the web help for the given page.
        /// </summary>
        /// <param name="parent">Pointer to the parent OS window to provide correct parent and correct modal behaviour</param>
        /// <param name="id">pageID</param>
        bool LaunchWebHelp(IntPtr parent, int id);
    }
}
