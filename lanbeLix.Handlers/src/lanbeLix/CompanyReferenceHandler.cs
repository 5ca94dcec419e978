using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CompanyReferenceHandler : ClientHandler
    {
        public override string GetName()
        {
            return "CompanyReference";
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
