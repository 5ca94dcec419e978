using System;
using System.Runtime.Remoting.Lifetime;

namespace QuaviTia.Payroll.UI.Common.Interfaces
{
    /// <summary>
    /// When implemented, class can be used to configure module launching through SalesLink.
    /// </summary>
    public interface ILauncher : ISponsor, IDisposable
    {
        /// <summary>
        /// Logs in via Cloud ID using the specified user identifier.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="userId">The user identifier.</param>
        /// <returns></returns>
        string CloudIdLogin(IntPtr parent, string userId);

        /// <summary>
        /// Launches the specified module name.
        /// </summary>
        /// <param name="moduleName">Name of the module. </param> ///
        /// <param name="parent">The parent.</param>
        /// <param name="args">The arguments.</param>
        /// <returns></returns>
        object Launch(Type moduleName, IntPtr parent, object args = null);

        /// <summary>
        /// This sends an oneshot request to SalesLink to make a window modal.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <param name="parent">The parent.</param>
        object ShowDialog(IDialogParams parameters, IntPtr parent);

        /// <summary>
        /// This sends an oneshot request to SalesLink to open the subscription expiry dialog.
        /// </summary>
        /// <param name="parameters">The dialog params.</param>
        /// <param name="parent">The parent handle.</param>
        object ShowSubscriptionNoticeDialog(IDialogParams parameters, IntPtr parent);
    }
}
