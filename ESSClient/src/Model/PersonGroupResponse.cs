using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The groups a portal user belongs to.
    /// </summary>
    public class PersonGroupResponse : List<PersonGroup>
    {
    }
}
