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
            // Key only; GetValue returns the base empty string.
            return "CyclicalWindowEnd";
        }
    }
}
