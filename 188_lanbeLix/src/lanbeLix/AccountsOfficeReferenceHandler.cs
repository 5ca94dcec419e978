using System.ComponentModel.Composition;
using Sage.Msg.PayrollRules;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class AccountsOfficeReferenceHandler : ClientHandler
    {

        /// <summary>
        /// Supplies only the key; GetValue stays the base empty string.
        /// </summary>
        public override string GetName()
        {
            return "AccountsOfficeReference";
        }
    }
}
