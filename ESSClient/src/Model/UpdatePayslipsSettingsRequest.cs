using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;

namespace ESSClient.Model
{ 
    /// <summary>
    /// Newtonsoft.Json honours these DataMember names, so JSON keys are camelCase. With
    /// EmitDefaultValue=false a null property is left out, but false is still written, because the
    /// default of bool? is null.
    /// </summary>
    [DataContract]
    public class UpdatePayslipsSettingsRequest :  IEquatable<UpdatePayslipsSettingsRequest>, IValidatableObject
    { 
        /// <summary>
        /// Omitted arguments leave both settings null.
        /// </summary>
        public UpdatePayslipsSettingsRequest(bool? showHolidays = default, bool? payslipNotifications = default)
        {
            ShowHolidays = showHolidays;
            PayslipNotifications = payslipNotifications;
        }

        /// <summary>
        /// Gets or Sets ShowHolidays
        /// </summary>
        [DataMember(Name="showHolidays", EmitDefaultValue=false)]
        public bool? ShowHolidays { get; set; }

        /// <summary>
        /// Gets or Sets PayslipNotifications
        /// </summary>
        [DataMember(Name="payslipNotifications", EmitDefaultValue=false)]
        public bool? PayslipNotifications { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.Append("class UpdatePayslipsSettingsRequest {\n");
            // A null value appends nothing, so an unset setting shows as an empty field.
            sb.Append("  ShowHolidays: ").Append(ShowHolidays).Append("\n");
            sb.Append("  PayslipNotifications: ").Append(PayslipNotifications).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson() {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Any other type, or null, becomes null here and so compares unequal.
            return this.Equals(input as UpdatePayslipsSettingsRequest);
        }

        /// <summary>
        /// Returns true if UpdatePayslipsSettingsRequest instances are equal
        /// </summary>
        /// <param name="input">Instance of UpdatePayslipsSettingsRequest to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(UpdatePayslipsSettingsRequest input)
        {
            if (input == null)
                return false;

            // A null property equals only null, and a set value equals only the same value. This
            // matches GetHashCode, so equal requests hash alike.
            return 
                (
                    this.ShowHolidays == input.ShowHolidays ||
                    (this.ShowHolidays != null &&
                    this.ShowHolidays.Equals(input.ShowHolidays))
                ) && 
                (
                    this.PayslipNotifications == input.PayslipNotifications ||
                    (this.PayslipNotifications != null &&
                    this.PayslipNotifications.Equals(input.PayslipNotifications))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            unchecked // Overflow is fine, just wrap
            {
                // Null properties are not mixed in, so an all-null request hashes to 41. With only
                // ShowHolidays true it is 41 * 59 + 1 = 2420.
                int hashCode = 41;
                if (this.ShowHolidays != null)
                    hashCode = hashCode * 59 + this.ShowHolidays.GetHashCode();
                if (this.PayslipNotifications != null)
                    hashCode = hashCode * 59 + this.PayslipNotifications.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked, so every instance passes validation, including one with both
            // properties null.
            yield break;
        }
    }
}
