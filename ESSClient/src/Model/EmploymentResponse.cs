using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// An employment as the portal returns it.
    /// </summary>
    public class EmploymentResponse : Employment
    {
    }
}
