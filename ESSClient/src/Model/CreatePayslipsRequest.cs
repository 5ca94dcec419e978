using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// Payslips to create in one call; the flags stop the portal e-mailing or notifying
    /// the employees about them.
    /// </summary>
    [DataContract]
    public class CreatePayslipsRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreatePayslipsRequest" /> class.
        /// </summary>
        public CreatePayslipsRequest(bool? suppressEmails = default(bool?), List<Payslip> payslips = default(List<Payslip>), bool? suppressNotifications = default(bool?))
        {
            this.SuppressEmails = suppressEmails;
            this.Payslips = payslips;
            this.SuppressNotifications = suppressNotifications;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public CreatePayslipsRequest()
        {
        }

        [DataMember(Name = "suppressEmails", EmitDefaultValue = false)]
        public bool? SuppressEmails { get; set; }

        [DataMember(Name = "payslips", EmitDefaultValue = false)]
        public List<Payslip> Payslips { get; set; }

        [DataMember(Name = "suppressNotifications", EmitDefaultValue = false)]
        public bool? SuppressNotifications { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
