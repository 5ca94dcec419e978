using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CrWindowStartDateHandler : ClientHandler
    {
        public override string GetName()
        {
            // Key only; GetValue returns the base empty string.
            return "CyclicalWindowStart";
        }
    }
}
