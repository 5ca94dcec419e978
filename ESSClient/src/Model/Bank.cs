using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// A bank account an employee gave.
    /// </summary>
    [DataContract]
    public class Bank
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Bank" /> class.
        /// </summary>
        public Bank(string bankName = default(string), string bankAccName = default(string), string bankAccNumber = default(string), string bankSortCode = default(string))
        {
            this.BankName = bankName;
            this.BankAccName = bankAccName;
            this.BankAccNumber = bankAccNumber;
            this.BankSortCode = bankSortCode;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public Bank()
        {
        }

        [DataMember(Name = "bankName", EmitDefaultValue = false)]
        public string BankName { get; set; }

        [DataMember(Name = "bankAccName", EmitDefaultValue = false)]
        public string BankAccName { get; set; }

        [DataMember(Name = "bankAccNumber", EmitDefaultValue = false)]
        public string BankAccNumber { get; set; }

        [DataMember(Name = "bankSortCode", EmitDefaultValue = false)]
        public string BankSortCode { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
