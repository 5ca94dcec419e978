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

        /// <summary>
        /// Only the key is supplied; GetValue returns the base empty string.
        /// </summary>
        public override string GetName()
        {
            return "ApplicationVersion";
        }

       
        #endregion
    }
}
