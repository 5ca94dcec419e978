using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PaPersistence;
using Sage.Msg.PayrollRules;
using Sage.Msg.PayrollRules.CR;
using CalbeTro.SentryException;
using Sage.Msg.Shared.Rules.Consts;
using Sage.Msg.Shared.Cyclical.Settings.Data;
using Sage.Data;
using Sage.Data.Query;
using Sage.ObjectStore;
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
