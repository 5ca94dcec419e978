/*
 * Exported handler that answers the key ApprenticesCount with the apprenticeship helper's
 * eligibility count, turned into text.
 */
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class ApprenticesCountHandler : ClientHandler
    {
        public override string GetName()
        {
            return "ApprenticesCount";
        }

        public override string GetValue()
        {
            // The {0} format gives the count's plain string form.
            return string.Format("{0}", MaxApprenticeshipsAccountHelper.GetDebEligibilityCount());
        }
    }
}
