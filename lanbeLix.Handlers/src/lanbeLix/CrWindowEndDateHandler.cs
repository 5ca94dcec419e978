using lanbeLix.Interfaces;
using System.ComponentModel.Composition;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CrWindowEndDateHandler : ClientHandler
    {
        public override string GetName()
        {
            return "CyclicalWindowEnd";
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
