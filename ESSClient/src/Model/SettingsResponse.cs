using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The settings of a company, of each kind the filter asks for.
    /// </summary>
    public class SettingsResponse : List<PayslipSetting>
    {
    }
}
