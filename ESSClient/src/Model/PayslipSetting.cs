using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// The payslip settings of a company.
    /// </summary>
    [DataContract]
    public class PayslipSetting
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PayslipSetting" /> class.
        /// </summary>
        public PayslipSetting(Guid? id = default(Guid?), bool? payslipNotifications = default(bool?), bool? showHolidays = default(bool?))
        {
            this.Id = id;
            this.PayslipNotifications = payslipNotifications;
            this.ShowHolidays = showHolidays;
        }

        /// <summary>
        /// For the serialiser.
        /// </summary>
        public PayslipSetting()
        {
        }

        [DataMember(Name = "id", EmitDefaultValue = false)]
        public Guid? Id { get; set; }

        [DataMember(Name = "payslipNotifications", EmitDefaultValue = false)]
        public bool? PayslipNotifications { get; set; }

        [DataMember(Name = "showHolidays", EmitDefaultValue = false)]
        public bool? ShowHolidays { get; set; }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        public virtual string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
