using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using CalbeTro.SentryException;
using Sage.SentryConfiguration;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CanAccessFPS : ClientHandler
    {
        public override string GetName()
        {
            return "CanAccessFPS";
        }

        /// <summary>
        /// "True" when the payroll program reports this option set for the open company.
        /// </summary>
        public override string GetValue()
        {
            return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
        }
    }
}
