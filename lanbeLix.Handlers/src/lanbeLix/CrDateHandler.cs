using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;
using CalbeTro.SentryException;
namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CrDateHandler : ClientHandler
    {
        public override string GetName()
        {
            // The key is "CyclicalDate", not the class name.
            return "CyclicalDate";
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
