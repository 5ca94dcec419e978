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
            // The key is "CyclicalDate", not the class name; the value stays the base empty
            // string.
            return "CyclicalDate";
        }
    }
}
