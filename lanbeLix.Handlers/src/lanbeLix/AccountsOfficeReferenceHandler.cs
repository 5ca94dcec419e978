using System.ComponentModel.Composition;
using Sage.Msg.PayrollRules;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class AccountsOfficeReferenceHandler : ClientHandler
    {

        public override string GetName()
        {
            return "AccountsOfficeReference";
        }

        /// <summary>
        /// The open company's value, as the payroll program gives it for this key; empty without one.
        /// </summary>
        public override string GetValue()
        {
            return PayrollNative.GetCompanyValue(GetName());
        }
    }
}
