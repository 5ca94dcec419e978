using System.ComponentModel.Composition;
using lanbeLix.Interfaces;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CompanyCountHandler : ClientHandler
    {
        public override string GetName()
        {
            // The key differs from the class name; GetValue stays empty.
            return "MaxCompanyCount";
        }
    }
}
