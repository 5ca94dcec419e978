using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The account and serial number a company's portal use is billed to.
    /// </summary>
    [DataContract]
    public class Subscription
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Subscription" /> class.
        /// </summary>
        public Subscription(string accountNumber = default(string), string subscriptionNumber = default(string))
        {
            this.AccountNumber = accountNumber;
            this.SubscriptionNumber = subscriptionNumber;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Subscription()
        {
        }

        [DataMember(Name = "accountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }

        [DataMember(Name = "subscriptionNumber", EmitDefaultValue = false)]
        public string SubscriptionNumber { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
