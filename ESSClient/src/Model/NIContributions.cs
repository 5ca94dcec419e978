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
    /// The DataMember names are the wire field names. Json.NET honours these attributes in ToJson,
    /// and EmitDefaultValue=false leaves null properties out of the output rather than writing
    /// null.
    /// </summary>
    [DataContract]
    public class NIContributions : IEquatable<NIContributions>, IValidatableObject
    { 
        /// <summary>
        /// Initializes a new instance of the <see cref="NIContributions" /> class.
        /// </summary>
        /// <param name="contributionsDueAbovePt">The amount of NI contributions due, assuming above primary threshold. Returned if &#x60;earning &gt;&#x3D; primaryThreshold&#x60;.</param>
        /// <param name="earningsAboveLel">The amount of earning above lower earnings limit (LEL). Returned if &#x60;earning &gt; lel&#x60;.</param>
        /// <param name="earningsAbovePtIncUel">The amount of earning above the primary threshold (PT), including upper earnings limit (UEL). Returned if &#x60;earning &gt; lel&#x60;.</param>
        /// <param name="earningsAtLel">The NI class 1 earnings for an individual. Returned if &#x60;earning &gt; lel&#x60;.</param>
        /// <param name="niTableLetter">NIC table letter.</param>
        public NIContributions(decimal? contributionsDueAbovePt = default(decimal?), int? earningsAboveLel = default(int?), int? earningsAbovePtIncUel = default(int?), int? earningsAtLel = default(int?), string niTableLetter = default(string))
        {
            // Arguments are stored without checks, and every one defaults to null, so a field the
            // service omits stays null.
            this.ContributionsDueAbovePt = contributionsDueAbovePt;
            this.EarningsAboveLel = earningsAboveLel;
            this.EarningsAbovePtIncUel = earningsAbovePtIncUel;
            this.EarningsAtLel = earningsAtLel;
            this.NiTableLetter = niTableLetter;
        }
        
        /// <summary>
        /// The amount of NI contributions due, assuming above primary threshold. Returned if &#x60;earning &gt;&#x3D; primaryThreshold&#x60;
        /// </summary>
        /// <value>The amount of NI contributions due, assuming above primary threshold. Returned if &#x60;earning &gt;&#x3D; primaryThreshold&#x60;</value>
        [DataMember(Name="contributionsDueAbovePt", EmitDefaultValue=false)]
        public decimal? ContributionsDueAbovePt { get; set; }

        /// <summary>
        /// The amount of earning above lower earnings limit (LEL). Returned if &#x60;earning &gt; lel&#x60;
        /// </summary>
        /// <value>The amount of earning above lower earnings limit (LEL). Returned if &#x60;earning &gt; lel&#x60;</value>
        [DataMember(Name="earningsAboveLel", EmitDefaultValue=false)]
        public int? EarningsAboveLel { get; set; }

        /// <summary>
        /// The amount of earning above the primary threshold (PT), including upper earnings limit (UEL). Returned if &#x60;earning &gt; lel&#x60;
        /// </summary>
        /// <value>The amount of earning above the primary threshold (PT), including upper earnings limit (UEL). Returned if &#x60;earning &gt; lel&#x60;</value>
        [DataMember(Name="earningsAbovePtIncUel", EmitDefaultValue=false)]
        public int? EarningsAbovePtIncUel { get; set; }

        /// <summary>
        /// The NI class 1 earnings for an individual. Returned if &#x60;earning &gt; lel&#x60;
        /// </summary>
        /// <value>The NI class 1 earnings for an individual. Returned if &#x60;earning &gt; lel&#x60;</value>
        [DataMember(Name="earningsAtLel", EmitDefaultValue=false)]
        public int? EarningsAtLel { get; set; }

        /// <summary>
        /// NIC table letter
        /// </summary>
        /// <value>NIC table letter</value>
        [DataMember(Name="niTableLetter", EmitDefaultValue=false)]
        public string NiTableLetter { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("class NIContributions {\n");
            // A null value appends nothing, so an absent field prints as its label with an empty
            // value.
            sb.Append("  ContributionsDueAbovePt: ").Append(ContributionsDueAbovePt).Append("\n");
            sb.Append("  EarningsAboveLel: ").Append(EarningsAboveLel).Append("\n");
            sb.Append("  EarningsAbovePtIncUel: ").Append(EarningsAbovePtIncUel).Append("\n");
            sb.Append("  EarningsAtLel: ").Append(EarningsAtLel).Append("\n");
            sb.Append("  NiTableLetter: ").Append(NiTableLetter).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Indented output is meant for reading and logging; the property order follows the
            // class declarations.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // Anything that is not an NIContributions, including null, becomes null through the
            // cast and so compares unequal.
            return this.Equals(input as NIContributions);
        }

        /// <summary>
        /// Returns true if NIContributions instances are equal
        /// </summary>
        /// <param name="input">Instance of NIContributions to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(NIContributions input)
        {
            // This only rejects a null argument; a null field inside either object is handled per
            // field below.
            if (input == null)
                return false;

            // Each field matches when both sides are null or both hold equal values. NiTableLetter
            // uses ordinal, case-sensitive string equality, so "a" and "A" differ. Any field added
            // here must also be added to GetHashCode, or equal objects could hash differently.
            return 
                (
                    this.ContributionsDueAbovePt == input.ContributionsDueAbovePt ||
                    (this.ContributionsDueAbovePt != null &&
                    this.ContributionsDueAbovePt.Equals(input.ContributionsDueAbovePt))
                ) && 
                (
                    this.EarningsAboveLel == input.EarningsAboveLel ||
                    (this.EarningsAboveLel != null &&
                    this.EarningsAboveLel.Equals(input.EarningsAboveLel))
                ) && 
                (
                    this.EarningsAbovePtIncUel == input.EarningsAbovePtIncUel ||
                    (this.EarningsAbovePtIncUel != null &&
                    this.EarningsAbovePtIncUel.Equals(input.EarningsAbovePtIncUel))
                ) && 
                (
                    this.EarningsAtLel == input.EarningsAtLel ||
                    (this.EarningsAtLel != null &&
                    this.EarningsAtLel.Equals(input.EarningsAtLel))
                ) && 
                (
                    this.NiTableLetter == input.NiTableLetter ||
                    (this.NiTableLetter != null &&
                    this.NiTableLetter.Equals(input.NiTableLetter))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // A null field is skipped rather than hashed, so an all-null instance always hashes to
            // 41. With only EarningsAtLel = 5 set, the result is 41 * 59 + 5 = 2424.
            unchecked // Overflow is fine, just wrap
            {
                // The seed and multiplier make the result depend on field order; reordering the
                // steps changes every hash, though equality is unaffected.
                int hashCode = 41;
                if (this.ContributionsDueAbovePt != null)
                    hashCode = hashCode * 59 + this.ContributionsDueAbovePt.GetHashCode();
                if (this.EarningsAboveLel != null)
                    hashCode = hashCode * 59 + this.EarningsAboveLel.GetHashCode();
                if (this.EarningsAbovePtIncUel != null)
                    hashCode = hashCode * 59 + this.EarningsAbovePtIncUel.GetHashCode();
                if (this.EarningsAtLel != null)
                    hashCode = hashCode * 59 + this.EarningsAtLel.GetHashCode();
                if (this.NiTableLetter != null)
                    hashCode = hashCode * 59 + this.NiTableLetter.GetHashCode();
                return hashCode;
            }
        }

        // To validate all properties of the instance
        // <param name="validationContext">Validation context</param>
        // <returns>Validation Result</returns>
        IEnumerable<System.ComponentModel.DataAnnotations.ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // No rules are checked, so every instance validates, whatever its values or nulls.
            yield break;
        }
    }

}
