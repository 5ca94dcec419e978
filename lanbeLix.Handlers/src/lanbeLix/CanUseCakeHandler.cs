/*
 * Exported handler that answers the key CanUseCake with whether the Sentry configuration allows
 * the cake menu, as the text True or False.
 */
using System.ComponentModel.Composition;
using lanbeLix.Interfaces;
using Sage.Msg.PayrollRules;
using Sage.Licensing.Sgl;
using Sage.SentryConfiguration;

namespace lanbeLix
{
    [Export(typeof(IClientHandler))]
    public class CanUseCakeHandler : ClientHandler
    {
        public override string GetName()
        {
            return "CanUseCake";
        }

        public override string GetValue()
        {

            bool result = SentryConfigurationHelper.CanSeeCakeMenu();
            return string.Format("{0}", result);
        }
    }
}
