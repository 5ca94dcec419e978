using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    /// <summary>
    /// It is not exported, so MEF does not discover this handler.
    /// </summary>
    public class CompanyReferenceHandler : ClientHandler
    {
        public override string GetName()
        {
            return "CompanyReference";
        }
    }
}
