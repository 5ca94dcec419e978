/*
 * Carries the consent settings to be amended and, as an analytics request, describes the tracking
 * events that the change should raise.
 */
using QuaviTia.Payroll.Application.Interfaces;
using QuaviTia.Payroll.Domain.Core.Model.DataConsent;
using MediatR;
using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.Application.DataConsent
{
    public class AmendConsentRequest : IRequest<AmendConsentResponse>, IAnalyticsRequest
    {
        public AmendConsentRequest(DataConsentSettings dataConsentSettings)
        {
            DataConsentSettings = dataConsentSettings;
        }
        public DataConsentSettings DataConsentSettings { get; }

        public AnalyticsEventInfo[] GetAnalyticsEventInfo()
        {
            var events = new List<AnalyticsEventInfo>();

            // Events are built only when analytics consent is on, so a request that turns
            // analytics off or has no settings yields an empty array; when analytics is on, the
            // personalised flag is recorded with it as "True" or "False".
            if (DataConsentSettings != null && DataConsentSettings.Analytics)
            {
                events.Add(new AnalyticsEventInfo("Privacy", "Personalised", DataConsentSettings.Personalised.ToString()));
                events.Add(new AnalyticsEventInfo("Privacy", "Analytics", DataConsentSettings.Analytics.ToString()));
            }

            return events.ToArray();
        }
    }
}
