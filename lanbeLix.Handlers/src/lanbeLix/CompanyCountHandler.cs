using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CompanyCountHandler : ClientHandler
    {
        public override string GetName()
        {
            // The key differs from the class name.
            return "MaxCompanyCount";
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
