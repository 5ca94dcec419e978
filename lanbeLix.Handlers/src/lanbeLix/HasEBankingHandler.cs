using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;
using CalbeTro.SentryException;
namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class HasEBankingHandler : ClientHandler
    {
        /// <summary>
        /// The key is "HasEBanking".
        /// </summary>
        public override string GetName()
        {
            return "HasEBanking";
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
