/*
 * Reports the folder the running program was loaded from under the key "ApplicationPath"; the
 * Export attribute lets MEF composition find this class as one IClientHandler among the others.
 */
using System.ComponentModel.Composition;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Cryptography;
using lanbeLix.Interfaces;
using Microsoft.Win32;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class ApplicationPathHandler : ClientHandler
    {
        #region IClientHandler Members

        /// <summary>
        /// Supplies the key "ApplicationPath".
        /// </summary>
        public override string GetName()
        {
            return "ApplicationPath";
        }

        /// <summary>
        /// The folder the payroll program runs from.
        /// </summary>
        public override string GetValue()
        {
            // BaseDirectory normally ends with a directory separator, so callers joining a file
            // name need not add one.
            return System.AppDomain.CurrentDomain.BaseDirectory;
        }

       
        #endregion
    }
}
