using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using CalbeTro.SentryException;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    /// <summary>
    /// It has no Export attribute, so MEF composition does not offer it as an IClientHandler.
    /// </summary>
    public class CanAddAbsenceCommentHandler : ClientHandler
    {
        public override string GetName()
        {
            return "CanAddAbsenceComment";
        }
    }
}
