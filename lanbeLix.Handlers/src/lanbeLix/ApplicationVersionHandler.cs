/*
 * Reports the running process's product version under the key "ApplicationVersion", exported
 * through MEF as an IClientHandler.
 */
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Microsoft.Win32;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class ApplicationVersionHandler : ClientHandler
    {
        #region IClientHandler Members

        public override string GetName()
        {
            return "ApplicationVersion";
        }

        /// <summary>
        /// The payroll program's product version.
        /// </summary>
        public override string GetValue()
        {
            // ProductVersion is null when the main module has no version resource; the ?? returns
            // empty text instead.
            return System.Diagnostics.Process.GetCurrentProcess().MainModule.FileVersionInfo.ProductVersion ?? string.Empty;
        }

       
        #endregion
    }
}
