/*
 * A company's settings record, read and written through ICompanyDetailsRepository. Several JSON
 * keys differ in case or spelling from the property names, so serialized data must use the
 * attribute keys.
 */
using System;
using QuaviTia.Payroll.Common;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Shared.Domain
{
    public class CompanyDetails
    {
        [JsonPropertyName("UUID")]
        public string Uuid { get; set; }

        [JsonPropertyName("processDate")]
        public virtual DateTime? ProcessDate { get; set; }

        [JsonPropertyName("corporationTaxRef")]
        public string CorporationTaxRef { get; set; }

        [JsonPropertyName("sAutRef")]
        public string Sautref { get; set; }

        [JsonPropertyName("econ")]
        public string Econ { get; set; }

        [JsonPropertyName("wageVerificationStatus")]
        public virtual short? WageVerificationStatus { get; set; }

        /// <summary>
        /// Serialized under the key CakeSetupStatus, not under the property's own name.
        /// </summary>
        [JsonPropertyName("CakeSetupStatus")]
        public virtual SageHrSetupStatus SageHrSetupStatus { get; set; }

        [JsonPropertyName("companyName")]
        public string CompanyName { get; set; }

        [JsonPropertyName("HolYearStartDate")]
        public DateTime? HolYearStartDate { get; set; }

        [JsonPropertyName("AbsYearStartDate")]
        public DateTime? AbsYearStartDate { get; set; }
    }
}
