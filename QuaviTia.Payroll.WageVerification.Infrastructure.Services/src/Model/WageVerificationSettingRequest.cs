using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// The company's wage verification setting: whether it has opted out.
    /// </summary>
    public class WageVerificationSettingRequest
    {
        public WageVerificationSettingRequest(
            bool? wvOptOut = default(bool?))
        {
            WvOptOut = wvOptOut;
        }

        public bool? WvOptOut { get; set; }
    }
}
