using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using CalbeTro.SentryException;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CanAddAbsenceCommentHandler : ClientHandler
    {
        public override string GetName()
        {
            return "CanAddAbsenceComment";
        }

        /// <summary>
        /// "True" when the payroll program reports this option set for the open company.
        /// </summary>
        public override string GetValue()
        {
            return (PayrollNative.IsCompanyOptionSet(GetName()) == 1).ToString();
        }
    }
}
