

/*
 * Defines four JSON message shapes that are read and written with System.Text.Json: one with a
 * single status, two long records of names, address lines, enum choices, item collections and
 * money amounts, and one short record with tax-year and document-type text. Each class follows the
 * same pattern. Attributes fix the JSON member names and write enums as names, and DataAnnotations
 * limits take effect only when a validator checks the object. AdditionalProperties keeps any JSON
 * members that no property matches, and ToJson and FromJson round-trip an instance using fresh
 * default options. No state is shared between the classes.
 */
namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService
{
#pragma warning disable // Disable all warnings

        /// <summary>
        /// Its JSON form is a single string-named enum member, such as {"Status":"SomeName"}, plus
        /// whatever unknown members are kept in AdditionalProperties, so this is the smallest of
        /// the four shapes.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
        public class V1UpdateEmployeeAbsenceRequestModel 
        {
            /// <summary>
            /// Required(AllowEmptyStrings = true) sits on a non-nullable enum, which always holds a
            /// value, so validation cannot fail here. A JSON body that leaves Status out
            /// deserializes to the enum's zero value rather than raising an error.
            /// JsonStringEnumConverter writes the member's name instead of its number.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Status")]
            [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public V1UpdateEmployeeAbsenceRequestModelStatus Status { get; set; }

            /// <summary>
            /// Stays null until AdditionalProperties is first read or assigned, so instances that
            /// never touch unknown members allocate no dictionary.
            /// </summary>
            private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

            /// <summary>
            /// On deserialize, each JSON member with no matching property is stored here under its
            /// own name as a JsonElement. On serialize, the entries are written back as top-level
            /// members next to the declared ones. For example, {"Status":"X","Note":"y"} leaves
            /// AdditionalProperties["Note"] holding the JSON string "y".
            /// </summary>
            [global::System.Text.Json.Serialization.JsonExtensionData]
            public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
            {
                // Creates the dictionary on first read so callers can add entries without a null
                // check; merely reading the property on an empty instance allocates an empty
                // dictionary.
                get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
                // Assigning null is accepted; the next read replaces it with a new empty
                // dictionary, so anything held before the null assignment is gone.
                set { _additionalProperties = value; }
            }

            /// <summary>
            /// Builds default options on every call: output is compact, names come from
            /// JsonPropertyName, and properties holding null are still written as null rather than
            /// omitted.
            /// </summary>
            public string ToJson() {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Serialize(this, options);
            }

            /// <summary>
            /// Default options match member names case-sensitively, so "status" would not bind to
            /// Status and would end up in AdditionalProperties instead. Malformed text throws
            /// JsonException, the JSON literal null returns null, and a null data argument throws
            /// ArgumentNullException.
            /// </summary>
            public static V1UpdateEmployeeAbsenceRequestModel FromJson(string data) {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Deserialize<V1UpdateEmployeeAbsenceRequestModel>(data, options);
            }

        }

        /// <summary>
        /// A long record mixing identity, address, enum and money members. Its DataAnnotations
        /// limits are not enforced by FromJson and only apply when something such as
        /// Validator.TryValidateObject or model binding checks the instance.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
        public class RequestModel 
        {
            /// <summary>
            /// A missing JSON member leaves this false.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("SuppressNotifications")]
            public bool SuppressNotifications { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// Same rule as the single-status model: the Required attribute on a value-type enum
            /// never fails validation, and an absent member reads as the enum's zero value.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Status")]
            [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public RequestModelStatus Status { get; set; }

            /// <summary>
            /// StringLength without Required lets null pass, but an empty string fails because its
            /// length 0 is below the minimum of 1. A 61-character value also fails.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Reference")]
            [global::System.ComponentModel.DataAnnotations.StringLength(60, MinimumLength = 1)]
            public string Reference { get; set; }

            /// <summary>
            /// Required without AllowEmptyStrings rejects null, "" and whitespace-only text such as
            /// "   ". StringLength then caps the value at 255 characters, so 256 fails.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("FirstNames")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
            public string FirstNames { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("LastNames")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
            public string LastNames { get; set; }

            /// <summary>
            /// Required on a DateTimeOffset can never fail, because the type is not nullable. An
            /// absent member leaves DateTimeOffset.MinValue, and the default reader expects ISO
            /// 8601 text such as a date with a time and an offset.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("ProcessDate")]
            [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
            public System.DateTimeOffset ProcessDate { get; set; }

            /// <summary>
            /// A JSON number read into decimal keeps its exact digits, so 123.45 stays 123.45.
            /// Under default options a quoted number such as "123.45" is rejected with
            /// JsonException.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("TaxPaid")]
            public decimal TaxPaid { get; set; }

            /// <summary>
            /// Not marked Required, so a missing member silently leaves the enum's zero value,
            /// while a name the enum does not define makes FromJson throw JsonException.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("PaymentMethod")]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public RequestModelPaymentMethod PaymentMethod { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PaymentPeriod")]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public RequestModelPaymentPeriod PaymentPeriod { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("TotalGross")]
            public decimal TotalGross { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("TotalGrossTD")]
            public decimal TotalGrossTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("RndNetPay")]
            public decimal RndNetPay { get; set; }

            /// <summary>
            /// MaxLength counts the collection's items, so 100 pass and 101 fail validation. A null
            /// collection passes, and deserialization itself accepts any count.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Payments")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Payments> Payments { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Deductions")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Deductions> Deductions { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Attachments")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Attachments> Attachments { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Loans")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Loans> Loans { get; set; }

            /// <summary>
            /// The only member in this file read and written through DateTimeOffsetConverter rather
            /// than the built-in handling. Changing that converter alters this class's
            /// PublishedDate format but not the PublishedDate of Anonymous, which has no converter
            /// attribute.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("PublishedDate")]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(DateTimeOffsetConverter))]
            public System.DateTimeOffset PublishedDate { get; set; }

            /// <summary>
            /// A maximum length only, with no minimum and no Required, so null and "" both pass and
            /// 256 characters fail. The same holds for the next four address lines.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine1")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine1 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine2")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine2 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine3")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine3 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine4")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine4 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine5")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine5 { get; set; }

            /// <summary>
            /// At most 20 characters; null and empty pass.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Postcode")]
            [global::System.ComponentModel.DataAnnotations.StringLength(20)]
            public string Postcode { get; set; }

            /// <summary>
            /// The anchored pattern allows zero to two letters, then six digits in three pairs,
            /// then an optional letter or space. "AB123456C" and "123456" match, while "AB12345C"
            /// fails because it has only five digits. RegularExpressionAttribute treats null or
            /// empty input as valid, so the member is optional. The lazy quantifiers do not change
            /// which strings match, since ^ and $ force a full match.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("NINumber")]
            [global::System.ComponentModel.DataAnnotations.RegularExpression("^([a-zA-Z]){0,2}?([0-9]){2}?([0-9]){2}?([0-9]){2}?([a-zA-Z ]){0,1}?$")]
            public string NINumber { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Comment")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string Comment { get; set; }

            /// <summary>
            /// Length must be 2 to 256 when present, so "L" fails; null passes because there is no
            /// Required.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("TaxCode")]
            [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 2)]
            public string TaxCode { get; set; }

            /// <summary>
            /// At most 30 characters, and null passes.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Department")]
            [global::System.ComponentModel.DataAnnotations.StringLength(30)]
            public string Department { get; set; }

            /// <summary>
            /// Range is inclusive, so 0 and 99 pass while -1 and 100 fail. A missing member leaves
            /// 0, which passes.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("ProcessPeriod")]
            [global::System.ComponentModel.DataAnnotations.Range(0, 99)]
            public int ProcessPeriod { get; set; }

            /// <summary>
            /// This and the decimal members that follow carry no validation attributes, so negative
            /// or very large amounts pass. A missing member reads as 0.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("TotalAttachmentCosts")]
            public decimal TotalAttachmentCosts { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("NationalInsurance")]
            public decimal NationalInsurance { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Pension")]
            public decimal Pension { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AVC")]
            public decimal AVC { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("APC")]
            public decimal APC { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("StudentLoan")]
            public decimal StudentLoan { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PostGradLoan")]
            public decimal PostGradLoan { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AdminFee")]
            public decimal AdminFee { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayFundPaid")]
            public decimal HolidayFundPaid { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayPay")]
            public decimal HolidayPay { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SSP")]
            public decimal SSP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SAP")]
            public decimal SAP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SMP")]
            public decimal SMP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SPP")]
            public decimal SPP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PP")]
            public decimal PP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SPBP")]
            public decimal SPBP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SNCP")]
            public decimal SNCP { get; set; }

            /// <summary>
            /// These derived totals are plain stored values; nothing in this class computes or
            /// cross-checks them against the per-item collections.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("GrossForTax")]
            public decimal GrossForTax { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EarningsForNI")]
            public decimal EarningsForNI { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PensionInc")]
            public decimal PensionInc { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerNI")]
            public decimal EmployerNI { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerPensionInc")]
            public decimal EmployerPensionInc { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayFundAccrued")]
            public decimal HolidayFundAccrued { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayFundCF")]
            public decimal HolidayFundCF { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("RoundingCF")]
            public decimal RoundingCF { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("GrossForTaxTD")]
            public decimal GrossForTaxTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("TaxPaidTD")]
            public decimal TaxPaidTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EarningsForNITD")]
            public decimal EarningsForNITD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("NITD")]
            public decimal NITD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PensionIncTD")]
            public decimal PensionIncTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerNITD")]
            public decimal EmployerNITD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerPensionTD")]
            public decimal EmployerPensionTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayTakenTD")]
            public decimal HolidayTakenTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayRemainingTD")]
            public decimal HolidayRemainingTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerAPCTD")]
            public decimal EmployerAPCTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployeeAPCTD")]
            public decimal EmployeeAPCTD { get; set; }

            /// <summary>
            /// Declared decimal here but double in Anonymous, so copying between the two classes
            /// needs an explicit cast.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("SalarySacrificeAmount")]
            public decimal SalarySacrificeAmount { get; set; }

            /// <summary>
            /// Backing store for the unmatched-member dictionary, null until first use.
            /// </summary>
            private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

            /// <summary>
            /// Collects JSON members that match none of the many declared names, including
            /// wrong-cased ones such as "taxpaid", and writes them back out on ToJson.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonExtensionData]
            public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
            {
                // Allocated on first read so AdditionalProperties never returns null to a caller.
                get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
                // A null assignment is replaced on the next read by a new empty dictionary.
                set { _additionalProperties = value; }
            }

            /// <summary>
            /// Fresh default options mean enums are written by name only where the property carries
            /// the converter attribute, and nulls are kept in the output.
            /// </summary>
            public string ToJson() {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Serialize(this, options);
            }

            /// <summary>
            /// Throws JsonException on malformed text or an undefined enum name, and returns null
            /// for the literal null.
            /// </summary>
            public static RequestModel FromJson(string data) {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Deserialize<RequestModel>(data, options);
            }

        }

        /// <summary>
        /// Declares the same JSON member names as RequestModel, but its enums and item collections
        /// use separate types (Status, PaymentMethod, Payments2 and so on), and
        /// SalarySacrificeAmount is double. Its PublishedDate uses default handling, so the two
        /// classes are not interchangeable without mapping.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
        public class Anonymous 
        {
            [global::System.Text.Json.Serialization.JsonPropertyName("SuppressNotifications")]
            public bool SuppressNotifications { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// An absent member reads as the zero value of Status; the Required attribute cannot
            /// reject it.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Status")]
            [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public Status Status { get; set; }

            /// <summary>
            /// As in RequestModel, null passes but "" fails the minimum length of 1.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Reference")]
            [global::System.ComponentModel.DataAnnotations.StringLength(60, MinimumLength = 1)]
            public string Reference { get; set; }

            /// <summary>
            /// Rejects null, empty and whitespace-only names, and anything over 255 characters.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("FirstNames")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
            public string FirstNames { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("LastNames")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
            public string LastNames { get; set; }

            /// <summary>
            /// Never fails Required because DateTimeOffset always has a value.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("ProcessDate")]
            [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
            public System.DateTimeOffset ProcessDate { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("TaxPaid")]
            public decimal TaxPaid { get; set; }

            /// <summary>
            /// The enum is written by name; an unknown name makes FromJson throw JsonException.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("PaymentMethod")]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public PaymentMethod PaymentMethod { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PaymentPeriod")]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public PaymentPeriod PaymentPeriod { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("TotalGross")]
            public decimal TotalGross { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("TotalGrossTD")]
            public decimal TotalGrossTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("RndNetPay")]
            public decimal RndNetPay { get; set; }

            /// <summary>
            /// Up to 100 Payments2 items pass validation, and null passes as well.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Payments")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Payments2> Payments { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Deductions")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Deductions2> Deductions { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Attachments")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Attachments2> Attachments { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Loans")]
            [global::System.ComponentModel.DataAnnotations.MaxLength(100)]
            public System.Collections.Generic.ICollection<Loans2> Loans { get; set; }

            /// <summary>
            /// No converter attribute here, so the built-in ISO 8601 reading and writing applies,
            /// unlike the matching member of RequestModel.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("PublishedDate")]
            public System.DateTimeOffset PublishedDate { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine1")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine1 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine2")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine2 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine3")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine3 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine4")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine4 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AddressLine5")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string AddressLine5 { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Postcode")]
            [global::System.ComponentModel.DataAnnotations.StringLength(20)]
            public string Postcode { get; set; }

            /// <summary>
            /// Same optional pattern as in RequestModel: for example "QQ123456 " matches, with a
            /// trailing space in place of the final letter.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("NINumber")]
            [global::System.ComponentModel.DataAnnotations.RegularExpression("^([a-zA-Z]){0,2}?([0-9]){2}?([0-9]){2}?([0-9]){2}?([a-zA-Z ]){0,1}?$")]
            public string NINumber { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Comment")]
            [global::System.ComponentModel.DataAnnotations.StringLength(255)]
            public string Comment { get; set; }

            /// <summary>
            /// Between 2 and 256 characters when present.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("TaxCode")]
            [global::System.ComponentModel.DataAnnotations.StringLength(256, MinimumLength = 2)]
            public string TaxCode { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Department")]
            [global::System.ComponentModel.DataAnnotations.StringLength(30)]
            public string Department { get; set; }

            /// <summary>
            /// Accepts 0 through 99 inclusive.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("ProcessPeriod")]
            [global::System.ComponentModel.DataAnnotations.Range(0, 99)]
            public int ProcessPeriod { get; set; }

            /// <summary>
            /// Amounts here have no limits, matching RequestModel's decimal members.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("TotalAttachmentCosts")]
            public decimal TotalAttachmentCosts { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("NationalInsurance")]
            public decimal NationalInsurance { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("Pension")]
            public decimal Pension { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AVC")]
            public decimal AVC { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("APC")]
            public decimal APC { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("StudentLoan")]
            public decimal StudentLoan { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PostGradLoan")]
            public decimal PostGradLoan { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("AdminFee")]
            public decimal AdminFee { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayFundPaid")]
            public decimal HolidayFundPaid { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayPay")]
            public decimal HolidayPay { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SSP")]
            public decimal SSP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SAP")]
            public decimal SAP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SMP")]
            public decimal SMP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SPP")]
            public decimal SPP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PP")]
            public decimal PP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SPBP")]
            public decimal SPBP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("SNCP")]
            public decimal SNCP { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("GrossForTax")]
            public decimal GrossForTax { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EarningsForNI")]
            public decimal EarningsForNI { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PensionInc")]
            public decimal PensionInc { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerNI")]
            public decimal EmployerNI { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerPensionInc")]
            public decimal EmployerPensionInc { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayFundAccrued")]
            public decimal HolidayFundAccrued { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayFundCF")]
            public decimal HolidayFundCF { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("RoundingCF")]
            public decimal RoundingCF { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("GrossForTaxTD")]
            public decimal GrossForTaxTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("TaxPaidTD")]
            public decimal TaxPaidTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EarningsForNITD")]
            public decimal EarningsForNITD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("NITD")]
            public decimal NITD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("PensionIncTD")]
            public decimal PensionIncTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerNITD")]
            public decimal EmployerNITD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerPensionTD")]
            public decimal EmployerPensionTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayTakenTD")]
            public decimal HolidayTakenTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("HolidayRemainingTD")]
            public decimal HolidayRemainingTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployerAPCTD")]
            public decimal EmployerAPCTD { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("EmployeeAPCTD")]
            public decimal EmployeeAPCTD { get; set; }

            /// <summary>
            /// Held as double, which keeps about 15 to 17 significant digits against decimal's 28
            /// or more. Values moved to RequestModel's decimal member need an explicit cast, which
            /// throws OverflowException if the double is NaN, infinite or out of decimal range.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("SalarySacrificeAmount")]
            public double SalarySacrificeAmount { get; set; }

            /// <summary>
            /// Null until AdditionalProperties is first read or assigned.
            /// </summary>
            private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

            /// <summary>
            /// Keeps unmatched or wrong-cased JSON members as JsonElement values so they survive a
            /// FromJson then ToJson round trip.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonExtensionData]
            public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
            {
                // Lazily creates the dictionary so callers can add entries directly.
                get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
                set { _additionalProperties = value; }
            }

            /// <summary>
            /// Serializes with new default options on each call, so no shared options instance is
            /// cached.
            /// </summary>
            public string ToJson() {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Serialize(this, options);
            }

            /// <summary>
            /// Returns null for the literal null and throws JsonException when an enum name or a
            /// number does not parse.
            /// </summary>
            public static Anonymous FromJson(string data) {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Deserialize<Anonymous>(data, options);
            }

        }

        /// <summary>
        /// A short record whose JSON carries two required text members, a status, names, a rounded
        /// figure and a published date. It shares only a few member names with the longer records.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
        public class Anonymous2 
        {
            [global::System.Text.Json.Serialization.JsonPropertyName("Id")]
            public System.Guid Id { get; set; }

            /// <summary>
            /// Required rejects null, "" and whitespace, and StringLength caps the value at 90
            /// characters, so a 91-character value fails.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("TaxYear")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(90, MinimumLength = 1)]
            public string TaxYear { get; set; }

            /// <summary>
            /// Same limits as TaxYear: required text of 1 to 90 characters.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("TaxDocumentType")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(90, MinimumLength = 1)]
            public string TaxDocumentType { get; set; }

            /// <summary>
            /// Optional, so null passes, but an empty string fails the minimum length of 1.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Period")]
            [global::System.ComponentModel.DataAnnotations.StringLength(90, MinimumLength = 1)]
            public string Period { get; set; }

            /// <summary>
            /// Like the other status members, Required never fails here, and a missing member reads
            /// as the zero value of Status2.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("Status")]
            [global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings = true)]
            [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
            public Status2 Status { get; set; }

            /// <summary>
            /// Rejects null, empty and whitespace-only names, and anything longer than 255
            /// characters.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("FirstNames")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
            public string FirstNames { get; set; }

            [global::System.Text.Json.Serialization.JsonPropertyName("LastNames")]
            [global::System.ComponentModel.DataAnnotations.Required]
            [global::System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1)]
            public string LastNames { get; set; }

            /// <summary>
            /// Held as double here, while both longer records use decimal for RndNetPay, so mapping
            /// between them needs an explicit conversion.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("RndNetPay")]
            public double RndNetPay { get; set; }

            /// <summary>
            /// Uses built-in ISO 8601 handling; a missing member leaves DateTimeOffset.MinValue.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("PublishedDate")]
            public System.DateTimeOffset PublishedDate { get; set; }

            /// <summary>
            /// Missing from the JSON means false.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonPropertyName("SuppressNotifications")]
            public bool SuppressNotifications { get; set; }

            /// <summary>
            /// Backing field for the lazily created extension dictionary.
            /// </summary>
            private System.Collections.Generic.IDictionary<string, object> _additionalProperties;

            /// <summary>
            /// Unknown members of this short record are kept here, keyed by their exact JSON names.
            /// </summary>
            [global::System.Text.Json.Serialization.JsonExtensionData]
            public System.Collections.Generic.IDictionary<string, object> AdditionalProperties
            {
                // Creates an empty dictionary the first time the property is read.
                get { return _additionalProperties ?? (_additionalProperties = new System.Collections.Generic.Dictionary<string, object>()); }
                // Assigning null here is undone by the next read, which allocates a new
                // dictionary.
                set { _additionalProperties = value; }
            }

            /// <summary>
            /// Writes compact JSON with declared names and keeps null strings as explicit nulls.
            /// </summary>
            public string ToJson() {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Serialize(this, options);
            }

            /// <summary>
            /// Case-sensitive matching under default options sends "taxYear" to
            /// AdditionalProperties and leaves TaxYear null, which a later validation would then
            /// reject.
            /// </summary>
            public static Anonymous2 FromJson(string data) {
                var options = new global::System.Text.Json.JsonSerializerOptions();
                return global::System.Text.Json.JsonSerializer.Deserialize<Anonymous2>(data, options);
            }

        }
    
#pragma warning restore // Enable all warnings
}
