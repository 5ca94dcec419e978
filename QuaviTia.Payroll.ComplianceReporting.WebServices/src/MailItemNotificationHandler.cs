/*
 * Routes incoming notifications by the prefix of their identifier. Actions reports whether an
 * identifier begins with one of six supported prefixes, and GetActioner returns the matching
 * injected action for it. Callers are expected to call Actions first, because GetActioner returns
 * null for any identifier it does not recognise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VallaZo.PayEData.Wrapper;
using QuaviTia.Payroll.ComplianceReporting.Domain;

namespace QuaviTia.Payroll.ComplianceReporting.WebServices
{
    public class MailItemNotificationHandler : IIncomingNotificationData
    {
        private readonly IncomingP6NotificationAction _incomingP6NotificationAction;
        private readonly IncomingP9NotificationAction _incomingP9NotificationAction;
        private readonly IncomingSL1NotificationAction _incomingSl1NotificationAction;
        private readonly IncomingSL2NotificationAction _incomingSl2NotificationAction;
        private readonly IncomingPGL1NotificationAction _incomingPgl1NotificationAction;
        private readonly IncomingPGL2NotificationAction _incomingPgl2NotificationAction;
        /// <summary>
        /// Actions checks these prefixes, so GetActioner needs a branch for each one.
        /// </summary>
        private readonly List<string> _supportedTypes = new List<string>{"IP6", "IP9", "ISL1", "ISL2", "IPGL1", "IPGL2"};
        public MailItemNotificationHandler(IncomingP6NotificationAction incomingP6NotificationAction, IncomingP9NotificationAction incomingP9NotificationAction, IncomingSL1NotificationAction incomingSl1NotificationAction, IncomingSL2NotificationAction incomingSl2NotificationAction, IncomingPGL1NotificationAction incomingPgl1NotificationAction, IncomingPGL2NotificationAction incomingPgl2NotificationAction)
        {
            _incomingP6NotificationAction = incomingP6NotificationAction;
            _incomingP9NotificationAction = incomingP9NotificationAction;
            _incomingSl1NotificationAction = incomingSl1NotificationAction;
            _incomingSl2NotificationAction = incomingSl2NotificationAction;
            _incomingPgl1NotificationAction = incomingPgl1NotificationAction;
            _incomingPgl2NotificationAction = incomingPgl2NotificationAction;
        }

        public bool Actions(ref string bstrIdentifier)
        {
            // The parameter is copied to a local because a lambda cannot capture a ref parameter.
            var identifier = bstrIdentifier;
            // The prefix test ignores case, so "ip6" and "IP6X" both return true. A null
            // identifier throws.
            return _supportedTypes.Any(supportedType => identifier.StartsWith(supportedType, StringComparison.CurrentCultureIgnoreCase));
        }

        /// <summary>
        /// These prefix tests are case-sensitive, so a lowercase "ip6..." that Actions accepts
        /// falls through to null. No prefix starts with another, so the order of the tests does not
        /// change the result.
        /// </summary>
        public IIncomingNotificationAction GetActioner(ref string bstrIdentifier)
        {
            if (bstrIdentifier.StartsWith("IP6"))
            {
                return _incomingP6NotificationAction;
            }
            if (bstrIdentifier.StartsWith("IP9"))
            {
                return _incomingP9NotificationAction;
            }

            if (bstrIdentifier.StartsWith("ISL1"))
            {
                return _incomingSl1NotificationAction;
            }

            if (bstrIdentifier.StartsWith("ISL2"))
            {
                return _incomingSl2NotificationAction;
            }

            if (bstrIdentifier.StartsWith("IPGL1"))
            {
                return _incomingPgl1NotificationAction;
            }

            if (bstrIdentifier.StartsWith("IPGL2"))
            {
                return _incomingPgl2NotificationAction;
            }

            // Reached for any identifier that does not start with one of the six uppercase
            // prefixes.
            return null;
        }
    }
}
