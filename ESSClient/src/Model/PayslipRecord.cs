/*
 * Holds one payslip as a plain data object, built through an all-optional constructor or property
 * setters and then written as JSON, dumped as text, hashed or compared. Every scalar is nullable
 * and every list may be null, so any subset of fields can be present, and null means absent rather
 * than zero. The DataContract and DataMember attributes set the JSON names and make JSON output
 * skip null members, while the three nested enums travel as their EnumMember strings. Equals and
 * GetHashCode walk the same fields in the same order and compare lists element by element, so the
 * two stay consistent only while each new property is added to both, as well as to the constructor
 * and ToString.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel.DataAnnotations;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// Because the class carries DataContract, Newtonsoft serializes only members marked DataMember
    /// and uses their Name values as JSON keys. A property added later without a DataMember
    /// attribute is silently left out of ToJson output and out of deserialization. The
    /// EmitDefaultValue = false on every member means a property whose value equals its type's
    /// default, which is null for all of these nullable and reference types, is not written at all.
    /// </summary>
    [DataContract]
    public class PayslipRecord : IEquatable<PayslipRecord>, IValidatableObject
    {
        /// <summary>
        /// Numbering starts at 1, so the enum's default value 0 names no member, and the Status
        /// property is nullable so that null, not 0, stands for no status. The StringEnumConverter
        /// on the enum type makes Newtonsoft write and read the EnumMember text, for example
        /// PUBLISHED as "PUBLISHED", instead of the number 2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            /// <summary>
            /// Enum PENDING for value: PENDING
            /// </summary>
            [EnumMember(Value = "PENDING")]
            PENDING = 1,

            /// <summary>
            /// Enum PUBLISHED for value: PUBLISHED
            /// </summary>
            [EnumMember(Value = "PUBLISHED")]
            PUBLISHED = 2
        }

        /// <summary>
        /// A null Status is left out of the JSON entirely rather than written as null, because
        /// EmitDefaultValue is false and the default of a nullable enum is null. A set value goes
        /// out as its EnumMember string.
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        /// <summary>
        /// Member names drop the underscores that the EnumMember values keep, so the wire text
        /// differs from the C# name: CREDITTRANSFER is written as "CREDIT_TRANSFER", DIRECTBACS as
        /// "DIRECT_BACS" and SALARYPAYMENTS as "SALARY_PAYMENTS". Code that compares against raw
        /// JSON must use the EnumMember values, while ToString of this class prints the C# names.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PaymentMethodEnum
        {
            /// <summary>
            /// Enum BACS for value: BACS
            /// </summary>
            [EnumMember(Value = "BACS")]
            BACS = 1,

            /// <summary>
            /// Enum CASH for value: CASH
            /// </summary>
            [EnumMember(Value = "CASH")]
            CASH = 2,

            /// <summary>
            /// Enum CHEQUE for value: CHEQUE
            /// </summary>
            [EnumMember(Value = "CHEQUE")]
            CHEQUE = 3,

            /// <summary>
            /// Enum CREDITTRANSFER for value: CREDIT_TRANSFER
            /// </summary>
            [EnumMember(Value = "CREDIT_TRANSFER")]
            CREDITTRANSFER = 4,

            /// <summary>
            /// Enum DIRECTBACS for value: DIRECT_BACS
            /// </summary>
            [EnumMember(Value = "DIRECT_BACS")]
            DIRECTBACS = 5,

            /// <summary>
            /// Enum SAGEPAYMENTS for value: SAGE_PAYMENTS
            /// </summary>
            [EnumMember(Value = "SAGE_PAYMENTS")]
            SAGEPAYMENTS = 6,

            /// <summary>
            /// Enum SALARYPAYMENTS for value: SALARY_PAYMENTS
            /// </summary>
            [EnumMember(Value = "SALARY_PAYMENTS")]
            SALARYPAYMENTS = 7
        }

        /// <summary>
        /// Nullable like Status, so null means no payment method and is omitted from JSON. Reading
        /// JSON goes through StringEnumConverter, which matches the incoming text against the
        /// EnumMember values listed above.
        /// </summary>
        [DataMember(Name = "paymentMethod", EmitDefaultValue = false)]
        public PaymentMethodEnum? PaymentMethod { get; set; }

        /// <summary>
        /// FOURWEEKLY is written as "FOUR_WEEKLY"; the other four member names match their values
        /// exactly. As with the other two enums the numbers start at 1, so casting 0 to this type
        /// gives a value that has no EnumMember text.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PaymentPeriodEnum
        {
            /// <summary>
            /// Enum ANNUALLY for value: ANNUALLY
            /// </summary>
            [EnumMember(Value = "ANNUALLY")]
            ANNUALLY = 1,

            /// <summary>
            /// Enum WEEKLY for value: WEEKLY
            /// </summary>
            [EnumMember(Value = "WEEKLY")]
            WEEKLY = 2,

            /// <summary>
            /// Enum FORTNIGHTLY for value: FORTNIGHTLY
            /// </summary>
            [EnumMember(Value = "FORTNIGHTLY")]
            FORTNIGHTLY = 3,

            /// <summary>
            /// Enum FOURWEEKLY for value: FOUR_WEEKLY
            /// </summary>
            [EnumMember(Value = "FOUR_WEEKLY")]
            FOURWEEKLY = 4,

            /// <summary>
            /// Enum MONTHLY for value: MONTHLY
            /// </summary>
            [EnumMember(Value = "MONTHLY")]
            MONTHLY = 5
        }

        /// <summary>
        /// Null is omitted from JSON; a set value is written as its EnumMember string, such as
        /// "MONTHLY" for MONTHLY.
        /// </summary>
        [DataMember(Name = "paymentPeriod", EmitDefaultValue = false)]
        public PaymentPeriodEnum? PaymentPeriod { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PayslipRecord" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="employmentId">employmentId.</param>
        /// <param name="status">status.</param>
        /// <param name="totalGross">totalGross.</param>
        /// <param name="payments">payments.</param>
        /// <param name="deductions">deductions.</param>
        /// <param name="updated">updated.</param>
        /// <param name="created">created.</param>
        /// <param name="publishedDate">publishedDate.</param>
        /// <param name="processDate">processDate.</param>
        /// <param name="companyId">companyId.</param>
        /// <param name="_ref">_ref.</param>
        /// <param name="forename">forename.</param>
        /// <param name="surname">surname.</param>
        /// <param name="taxPaid">taxPaid.</param>
        /// <param name="totalAttachmentCosts">totalAttachmentCosts.</param>
        /// <param name="niNumber">niNumber.</param>
        /// <param name="nationalInsurance">nationalInsurance.</param>
        /// <param name="pension">pension.</param>
        /// <param name="avc">avc.</param>
        /// <param name="apc">apc.</param>
        /// <param name="studentLoan">studentLoan.</param>
        /// <param name="postgradLoan">postgradLoan.</param>
        /// <param name="adminFee">adminFee.</param>
        /// <param name="holidayFundPaid">holidayFundPaid.</param>
        /// <param name="holidayPay">holidayPay.</param>
        /// <param name="ssp">ssp.</param>
        /// <param name="sap">sap.</param>
        /// <param name="smp">smp.</param>
        /// <param name="spp">spp.</param>
        /// <param name="pp">pp.</param>
        /// <param name="spbp">spbp.</param>
        /// <param name="salarySacrificeAmount">salarySacrificeAmount.</param>
        /// <param name="taxCode">taxCode.</param>
        /// <param name="department">department.</param>
        /// <param name="paymentMethod">paymentMethod.</param>
        /// <param name="paymentPeriod">paymentPeriod.</param>
        /// <param name="grossForTax">grossForTax.</param>
        /// <param name="earningsForNI">earningsForNI.</param>
        /// <param name="pensionInc">pensionInc.</param>
        /// <param name="employerNI">employerNI.</param>
        /// <param name="employerPensionInc">employerPensionInc.</param>
        /// <param name="holidayFundAccrued">holidayFundAccrued.</param>
        /// <param name="holidayFundCF">holidayFundCF.</param>
        /// <param name="roundingCF">roundingCF.</param>
        /// <param name="totalGrossTD">totalGrossTD.</param>
        /// <param name="grossForTaxTD">grossForTaxTD.</param>
        /// <param name="taxPaidTD">taxPaidTD.</param>
        /// <param name="earningsForNITD">earningsForNITD.</param>
        /// <param name="nITD">nITD.</param>
        /// <param name="pensionIncTD">pensionIncTD.</param>
        /// <param name="employerNITD">employerNITD.</param>
        /// <param name="employerPensionTD">employerPensionTD.</param>
        /// <param name="rndNetPay">rndNetPay.</param>
        /// <param name="holidayTakenTD">holidayTakenTD.</param>
        /// <param name="holidayRemainingTD">holidayRemainingTD.</param>
        /// <param name="employerAPCTD">employerAPCTD.</param>
        /// <param name="employeeAPCTD">employeeAPCTD.</param>
        /// <param name="processPeriod">processPeriod.</param>
        /// <param name="attachments">attachments.</param>
        /// <param name="loans">loans.</param>
        /// <param name="comment">comment.</param>
        /// <param name="addressLine1">addressLine1.</param>
        /// <param name="addressLine2">addressLine2.</param>
        /// <param name="addressLine3">addressLine3.</param>
        /// <param name="addressLine4">addressLine4.</param>
        /// <param name="addressLine5">addressLine5.</param>
        /// <param name="postcode">postcode.</param>
        public PayslipRecord(string id = default(string), LowerCaseString employmentId = default(LowerCaseString), StatusEnum? status = default(StatusEnum?), decimal? totalGross = default(decimal?), List<Payment> payments = default(List<Payment>), List<Deduction> deductions = default(List<Deduction>), DateTime? updated = default(DateTime?), DateTime? created = default(DateTime?), DateTime? publishedDate = default(DateTime?), DateTime? processDate = default(DateTime?), LowerCaseString companyId = default(LowerCaseString), string _ref = default(string), string forename = default(string), string surname = default(string), decimal? taxPaid = default(decimal?), decimal? totalAttachmentCosts = default(decimal?), string niNumber = default(string), decimal? nationalInsurance = default(decimal?), decimal? pension = default(decimal?), decimal? avc = default(decimal?), decimal? apc = default(decimal?), decimal? studentLoan = default(decimal?), decimal? postgradLoan = default(decimal?), decimal? adminFee = default(decimal?), decimal? holidayFundPaid = default(decimal?), decimal? holidayPay = default(decimal?), decimal? ssp = default(decimal?), decimal? sap = default(decimal?), decimal? smp = default(decimal?), decimal? spp = default(decimal?), decimal? pp = default(decimal?), decimal? spbp = default(decimal?), decimal? salarySacrificeAmount = default(decimal?), string taxCode = default(string), string department = default(string), PaymentMethodEnum? paymentMethod = default(PaymentMethodEnum?), PaymentPeriodEnum? paymentPeriod = default(PaymentPeriodEnum?), decimal? grossForTax = default(decimal?), decimal? earningsForNI = default(decimal?), decimal? pensionInc = default(decimal?), decimal? employerNI = default(decimal?), decimal? employerPensionInc = default(decimal?), decimal? holidayFundAccrued = default(decimal?), decimal? holidayFundCF = default(decimal?), decimal? roundingCF = default(decimal?), decimal? totalGrossTD = default(decimal?), decimal? grossForTaxTD = default(decimal?), decimal? taxPaidTD = default(decimal?), decimal? earningsForNITD = default(decimal?), decimal? nITD = default(decimal?), decimal? pensionIncTD = default(decimal?), decimal? employerNITD = default(decimal?), decimal? employerPensionTD = default(decimal?), decimal? rndNetPay = default(decimal?), decimal? holidayTakenTD = default(decimal?), decimal? holidayRemainingTD = default(decimal?), decimal? employerAPCTD = default(decimal?), decimal? employeeAPCTD = default(decimal?), decimal? processPeriod = default(decimal?), List<Attachment> attachments = default(List<Attachment>), List<Loan> loans = default(List<Loan>), string comment = default(string), string addressLine1 = default(string), string addressLine2 = default(string), string addressLine3 = default(string), string addressLine4 = default(string), string addressLine5 = default(string), string postcode = default(string))
        {
            // Every parameter defaults to null, so new PayslipRecord() gives a record with all
            // fields absent, and callers can pass only the named arguments they need, for example
            // new PayslipRecord(id: "x", taxPaid: 12.5m). No argument is checked or defaulted to a
            // non-null value here, so any combination, including none at all, is accepted.
            this.Id = id;
            // The LowerCaseString value is stored as given. Its JSON form is handled by the
            // LowerCaseStringJsonConverter declared on the EmploymentId property, not by code in
            // this constructor.
            this.EmploymentId = employmentId;
            this.Status = status;
            this.TotalGross = totalGross;
            // The list is stored by reference, not copied, so a caller that keeps the list and
            // later adds or removes items also changes this record, its Equals result and its hash
            // code.
            this.Payments = payments;
            this.Deductions = deductions;
            // Dates are stored unchanged, including their DateTimeKind. The equality check
            // compares them by tick count alone, so two values with the same ticks but different
            // kinds count as equal.
            this.Updated = updated;
            this.Created = created;
            this.PublishedDate = publishedDate;
            this.ProcessDate = processDate;
            this.CompanyId = companyId;
            // ref is a C# keyword, hence the parameter name _ref. The property is Ref, and its
            // JSON name is "ref".
            this.Ref = _ref;
            this.Forename = forename;
            this.Surname = surname;
            // Money amounts are decimal?, so an amount of 0m is a present value distinct from
            // null. In JSON, 0m is still written, because the default being skipped is null, not
            // zero.
            this.TaxPaid = taxPaid;
            this.TotalAttachmentCosts = totalAttachmentCosts;
            this.NiNumber = niNumber;
            this.NationalInsurance = nationalInsurance;
            this.Pension = pension;
            this.Avc = avc;
            this.Apc = apc;
            this.StudentLoan = studentLoan;
            this.PostgradLoan = postgradLoan;
            this.AdminFee = adminFee;
            this.HolidayFundPaid = holidayFundPaid;
            this.HolidayPay = holidayPay;
            this.Ssp = ssp;
            this.Sap = sap;
            this.Smp = smp;
            this.Spp = spp;
            this.Pp = pp;
            this.Spbp = spbp;
            this.SalarySacrificeAmount = salarySacrificeAmount;
            this.TaxCode = taxCode;
            this.Department = department;
            // Enum parameters are nullable too; passing null leaves the field absent, which
            // differs from every defined member since none of them is numbered 0.
            this.PaymentMethod = paymentMethod;
            this.PaymentPeriod = paymentPeriod;
            this.GrossForTax = grossForTax;
            this.EarningsForNI = earningsForNI;
            this.PensionInc = pensionInc;
            this.EmployerNI = employerNI;
            this.EmployerPensionInc = employerPensionInc;
            this.HolidayFundAccrued = holidayFundAccrued;
            this.HolidayFundCF = holidayFundCF;
            this.RoundingCF = roundingCF;
            this.TotalGrossTD = totalGrossTD;
            this.GrossForTaxTD = grossForTaxTD;
            this.TaxPaidTD = taxPaidTD;
            this.EarningsForNITD = earningsForNITD;
            // The parameter is nITD and the property NITD, and its DataMember name is the
            // upper-case "NITD" rather than the camel-case form used by the other keys. Anything
            // that matches JSON keys must use that exact spelling.
            this.NITD = nITD;
            this.PensionIncTD = pensionIncTD;
            this.EmployerNITD = employerNITD;
            this.EmployerPensionTD = employerPensionTD;
            this.RndNetPay = rndNetPay;
            this.HolidayTakenTD = holidayTakenTD;
            this.HolidayRemainingTD = holidayRemainingTD;
            this.EmployerAPCTD = employerAPCTD;
            this.EmployeeAPCTD = employeeAPCTD;
            this.ProcessPeriod = processPeriod;
            // Attachments and Loans, like Payments and Deductions, are shared with the caller by
            // reference. A null list and an empty list are kept distinct, and Equals and
            // GetHashCode treat them differently.
            this.Attachments = attachments;
            this.Loans = loans;
            this.Comment = comment;
            this.AddressLine1 = addressLine1;
            this.AddressLine2 = addressLine2;
            this.AddressLine3 = addressLine3;
            this.AddressLine4 = addressLine4;
            this.AddressLine5 = addressLine5;
            // Any property added to the class needs a matching parameter and assignment here, plus
            // entries in ToString, Equals and GetHashCode, or those members will skip the new
            // field.
            this.Postcode = postcode;

        }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentId
        /// </summary>
        [DataMember(Name = "employmentId", EmitDefaultValue = false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString EmploymentId { get; set; }

        /// <summary>
        /// Gets or Sets TotalGross
        /// </summary>
        [DataMember(Name = "totalGross", EmitDefaultValue = false)]
        public decimal? TotalGross { get; set; }

        /// <summary>
        /// Gets or Sets Payments
        /// </summary>
        [DataMember(Name = "payments", EmitDefaultValue = false)]
        public List<Payment> Payments { get; set; }

        /// <summary>
        /// Gets or Sets Deductions
        /// </summary>
        [DataMember(Name = "deductions", EmitDefaultValue = false)]
        public List<Deduction> Deductions { get; set; }

        /// <summary>
        /// Gets or Sets Updated
        /// </summary>
        [DataMember(Name = "updated", EmitDefaultValue = false)]
        public DateTime? Updated { get; set; }

        /// <summary>
        /// Gets or Sets Created
        /// </summary>
        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        /// <summary>
        /// Gets or Sets PublishedDate
        /// </summary>
        [DataMember(Name = "publishedDate", EmitDefaultValue = false)]
        public DateTime? PublishedDate { get; set; }

        /// <summary>
        /// Gets or Sets ProcessDate
        /// </summary>
        [DataMember(Name = "processDate", EmitDefaultValue = false)]
        public DateTime? ProcessDate { get; set; }

        /// <summary>
        /// Gets or Sets CompanyId
        /// </summary>
        [DataMember(Name = "companyId", EmitDefaultValue = false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString CompanyId { get; set; }

        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [DataMember(Name = "ref", EmitDefaultValue = false)]
        public string Ref { get; set; }

        /// <summary>
        /// Gets or Sets Forename
        /// </summary>
        [DataMember(Name = "forename", EmitDefaultValue = false)]
        public string Forename { get; set; }

        /// <summary>
        /// Gets or Sets Surname
        /// </summary>
        [DataMember(Name = "surname", EmitDefaultValue = false)]
        public string Surname { get; set; }

        /// <summary>
        /// Gets or Sets TaxPaid
        /// </summary>
        [DataMember(Name = "taxPaid", EmitDefaultValue = false)]
        public decimal? TaxPaid { get; set; }

        /// <summary>
        /// Gets or Sets TotalAttachmentCosts
        /// </summary>
        [DataMember(Name = "totalAttachmentCosts", EmitDefaultValue = false)]
        public decimal? TotalAttachmentCosts { get; set; }

        /// <summary>
        /// Gets or Sets NiNumber
        /// </summary>
        [DataMember(Name = "niNumber", EmitDefaultValue = false)]
        public string NiNumber { get; set; }

        /// <summary>
        /// Gets or Sets NationalInsurance
        /// </summary>
        [DataMember(Name = "nationalInsurance", EmitDefaultValue = false)]
        public decimal? NationalInsurance { get; set; }

        /// <summary>
        /// Gets or Sets Pension
        /// </summary>
        [DataMember(Name = "pension", EmitDefaultValue = false)]
        public decimal? Pension { get; set; }

        /// <summary>
        /// Gets or Sets Avc
        /// </summary>
        [DataMember(Name = "avc", EmitDefaultValue = false)]
        public decimal? Avc { get; set; }

        /// <summary>
        /// Gets or Sets Apc
        /// </summary>
        [DataMember(Name = "apc", EmitDefaultValue = false)]
        public decimal? Apc { get; set; }

        /// <summary>
        /// Gets or Sets StudentLoan
        /// </summary>
        [DataMember(Name = "studentLoan", EmitDefaultValue = false)]
        public decimal? StudentLoan { get; set; }

        /// <summary>
        /// Gets or Sets PostgradLoan
        /// </summary>
        [DataMember(Name = "postgradLoan", EmitDefaultValue = false)]
        public decimal? PostgradLoan { get; set; }

        /// <summary>
        /// Gets or Sets AdminFee
        /// </summary>
        [DataMember(Name = "adminFee", EmitDefaultValue = false)]
        public decimal? AdminFee { get; set; }

        /// <summary>
        /// Gets or Sets HolidayFundPaid
        /// </summary>
        [DataMember(Name = "holidayFundPaid", EmitDefaultValue = false)]
        public decimal? HolidayFundPaid { get; set; }

        /// <summary>
        /// Gets or Sets HolidayPay
        /// </summary>
        [DataMember(Name = "holidayPay", EmitDefaultValue = false)]
        public decimal? HolidayPay { get; set; }

        /// <summary>
        /// Gets or Sets Ssp
        /// </summary>
        [DataMember(Name = "ssp", EmitDefaultValue = false)]
        public decimal? Ssp { get; set; }

        /// <summary>
        /// Gets or Sets Sap
        /// </summary>
        [DataMember(Name = "sap", EmitDefaultValue = false)]
        public decimal? Sap { get; set; }

        /// <summary>
        /// Gets or Sets Smp
        /// </summary>
        [DataMember(Name = "smp", EmitDefaultValue = false)]
        public decimal? Smp { get; set; }

        /// <summary>
        /// Gets or Sets Spp
        /// </summary>
        [DataMember(Name = "spp", EmitDefaultValue = false)]
        public decimal? Spp { get; set; }

        /// <summary>
        /// Gets or Sets Pp
        /// </summary>
        [DataMember(Name = "pp", EmitDefaultValue = false)]
        public decimal? Pp { get; set; }

        /// <summary>
        /// Gets or Sets Spbp
        /// </summary>
        [DataMember(Name = "spbp", EmitDefaultValue = false)]
        public decimal? Spbp { get; set; }

        /// <summary>
        /// Gets or Sets SalarySacrificeAmount
        /// </summary>
        [DataMember(Name = "salarySacrificeAmount", EmitDefaultValue = false)]
        public decimal? SalarySacrificeAmount { get; set; }

        /// <summary>
        /// Gets or Sets TaxCode
        /// </summary>
        [DataMember(Name = "taxCode", EmitDefaultValue = false)]
        public string TaxCode { get; set; }

        /// <summary>
        /// Gets or Sets Department
        /// </summary>
        [DataMember(Name = "department", EmitDefaultValue = false)]
        public string Department { get; set; }

        /// <summary>
        /// Gets or Sets GrossForTax
        /// </summary>
        [DataMember(Name = "grossForTax", EmitDefaultValue = false)]
        public decimal? GrossForTax { get; set; }

        /// <summary>
        /// Gets or Sets EarningsForNI
        /// </summary>
        [DataMember(Name = "earningsForNI", EmitDefaultValue = false)]
        public decimal? EarningsForNI { get; set; }

        /// <summary>
        /// Gets or Sets PensionInc
        /// </summary>
        [DataMember(Name = "pensionInc", EmitDefaultValue = false)]
        public decimal? PensionInc { get; set; }

        /// <summary>
        /// Gets or Sets EmployerNI
        /// </summary>
        [DataMember(Name = "employerNI", EmitDefaultValue = false)]
        public decimal? EmployerNI { get; set; }

        /// <summary>
        /// Gets or Sets EmployerPensionInc
        /// </summary>
        [DataMember(Name = "employerPensionInc", EmitDefaultValue = false)]
        public decimal? EmployerPensionInc { get; set; }

        /// <summary>
        /// Gets or Sets HolidayFundAccrued
        /// </summary>
        [DataMember(Name = "holidayFundAccrued", EmitDefaultValue = false)]
        public decimal? HolidayFundAccrued { get; set; }

        /// <summary>
        /// Gets or Sets HolidayFundCF
        /// </summary>
        [DataMember(Name = "holidayFundCF", EmitDefaultValue = false)]
        public decimal? HolidayFundCF { get; set; }

        /// <summary>
        /// Gets or Sets RoundingCF
        /// </summary>
        [DataMember(Name = "roundingCF", EmitDefaultValue = false)]
        public decimal? RoundingCF { get; set; }

        /// <summary>
        /// Gets or Sets TotalGrossTD
        /// </summary>
        [DataMember(Name = "totalGrossTD", EmitDefaultValue = false)]
        public decimal? TotalGrossTD { get; set; }

        /// <summary>
        /// Gets or Sets GrossForTaxTD
        /// </summary>
        [DataMember(Name = "grossForTaxTD", EmitDefaultValue = false)]
        public decimal? GrossForTaxTD { get; set; }

        /// <summary>
        /// Gets or Sets TaxPaidTD
        /// </summary>
        [DataMember(Name = "taxPaidTD", EmitDefaultValue = false)]
        public decimal? TaxPaidTD { get; set; }

        /// <summary>
        /// Gets or Sets EarningsForNITD
        /// </summary>
        [DataMember(Name = "earningsForNITD", EmitDefaultValue = false)]
        public decimal? EarningsForNITD { get; set; }

        /// <summary>
        /// Gets or Sets NITD
        /// </summary>
        [DataMember(Name = "NITD", EmitDefaultValue = false)]
        public decimal? NITD { get; set; }

        /// <summary>
        /// Gets or Sets PensionIncTD
        /// </summary>
        [DataMember(Name = "pensionIncTD", EmitDefaultValue = false)]
        public decimal? PensionIncTD { get; set; }

        /// <summary>
        /// Gets or Sets EmployerNITD
        /// </summary>
        [DataMember(Name = "employerNITD", EmitDefaultValue = false)]
        public decimal? EmployerNITD { get; set; }

        /// <summary>
        /// Gets or Sets EmployerPensionTD
        /// </summary>
        [DataMember(Name = "employerPensionTD", EmitDefaultValue = false)]
        public decimal? EmployerPensionTD { get; set; }

        /// <summary>
        /// Gets or Sets RndNetPay
        /// </summary>
        [DataMember(Name = "rndNetPay", EmitDefaultValue = false)]
        public decimal? RndNetPay { get; set; }

        /// <summary>
        /// Gets or Sets HolidayTakenTD
        /// </summary>
        [DataMember(Name = "holidayTakenTD", EmitDefaultValue = false)]
        public decimal? HolidayTakenTD { get; set; }

        /// <summary>
        /// Gets or Sets HolidayRemainingTD
        /// </summary>
        [DataMember(Name = "holidayRemainingTD", EmitDefaultValue = false)]
        public decimal? HolidayRemainingTD { get; set; }

        /// <summary>
        /// Gets or Sets EmployerAPCTD
        /// </summary>
        [DataMember(Name = "employerAPCTD", EmitDefaultValue = false)]
        public decimal? EmployerAPCTD { get; set; }

        /// <summary>
        /// Gets or Sets EmployeeAPCTD
        /// </summary>
        [DataMember(Name = "employeeAPCTD", EmitDefaultValue = false)]
        public decimal? EmployeeAPCTD { get; set; }

        /// <summary>
        /// Gets or Sets ProcessPeriod
        /// </summary>
        [DataMember(Name = "processPeriod", EmitDefaultValue = false)]
        public decimal? ProcessPeriod { get; set; }

        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name = "attachments", EmitDefaultValue = false)]
        public List<Attachment> Attachments { get; set; }

        /// <summary>
        /// Gets or Sets Loans
        /// </summary>
        [DataMember(Name = "loans", EmitDefaultValue = false)]
        public List<Loan> Loans { get; set; }

        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [DataMember(Name = "comment", EmitDefaultValue = false)]
        public string Comment { get; set; }

        /// <summary>
        /// Gets or Sets AddressLine1
        /// </summary>
        [DataMember(Name = "addressLine1", EmitDefaultValue = false)]
        public string AddressLine1 { get; set; }

        /// <summary>
        /// Gets or Sets AddressLine2
        /// </summary>
        [DataMember(Name = "addressLine2", EmitDefaultValue = false)]
        public string AddressLine2 { get; set; }

        /// <summary>
        /// Gets or Sets AddressLine3
        /// </summary>
        [DataMember(Name = "addressLine3", EmitDefaultValue = false)]
        public string AddressLine3 { get; set; }

        /// <summary>
        /// Gets or Sets AddressLine4
        /// </summary>
        [DataMember(Name = "addressLine4", EmitDefaultValue = false)]
        public string AddressLine4 { get; set; }

        /// <summary>
        /// Gets or Sets AddressLine5
        /// </summary>
        [DataMember(Name = "addressLine5", EmitDefaultValue = false)]
        public string AddressLine5 { get; set; }

        /// <summary>
        /// Gets or Sets Postcode
        /// </summary>
        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, human-readable dump with one "  Name: value" line per property,
            // in the same order as the constructor parameters. This is separate from ToJson and
            // its output is not JSON, so it is not meant to be parsed back.
            var sb = new StringBuilder();
            // The header and the closing brace frame the field lines. Every line ends with a bare
            // \n whatever the platform's newline is.
            sb.Append("class PayslipRecord {\n");
            // Appending a null reference adds nothing, so an absent Id shows as "  Id: " with an
            // empty value rather than the word null.
            sb.Append("  Id: ").Append(Id).Append("\n");
            sb.Append("  EmploymentId: ").Append(EmploymentId).Append("\n");
            // A nullable enum is boxed and printed by its member name, so Status prints as PENDING
            // or PUBLISHED, and a null Status boxes to null and prints as an empty value.
            sb.Append("  Status: ").Append(Status).Append("\n");
            // Decimals print through their own ToString under the current culture and keep their
            // scale, so 12.50m prints as 12.50, or with a comma as the separator under cultures
            // that use one.
            sb.Append("  TotalGross: ").Append(TotalGross).Append("\n");
            // Lists are appended through their own ToString, which for List<T> gives the type name
            // rather than the items. Payment details therefore never appear in this dump; ToJson
            // shows them.
            sb.Append("  Payments: ").Append(Payments).Append("\n");
            sb.Append("  Deductions: ").Append(Deductions).Append("\n");
            // Dates print through DateTime.ToString under the current culture, so the text format
            // varies from machine to machine.
            sb.Append("  Updated: ").Append(Updated).Append("\n");
            sb.Append("  Created: ").Append(Created).Append("\n");
            sb.Append("  PublishedDate: ").Append(PublishedDate).Append("\n");
            sb.Append("  ProcessDate: ").Append(ProcessDate).Append("\n");
            // CompanyId prints whatever LowerCaseString's own ToString returns, and nothing when
            // it is null.
            sb.Append("  CompanyId: ").Append(CompanyId).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  Forename: ").Append(Forename).Append("\n");
            sb.Append("  Surname: ").Append(Surname).Append("\n");
            sb.Append("  TaxPaid: ").Append(TaxPaid).Append("\n");
            sb.Append("  TotalAttachmentCosts: ").Append(TotalAttachmentCosts).Append("\n");
            sb.Append("  NiNumber: ").Append(NiNumber).Append("\n");
            sb.Append("  NationalInsurance: ").Append(NationalInsurance).Append("\n");
            sb.Append("  Pension: ").Append(Pension).Append("\n");
            sb.Append("  Avc: ").Append(Avc).Append("\n");
            sb.Append("  Apc: ").Append(Apc).Append("\n");
            sb.Append("  StudentLoan: ").Append(StudentLoan).Append("\n");
            sb.Append("  PostgradLoan: ").Append(PostgradLoan).Append("\n");
            sb.Append("  AdminFee: ").Append(AdminFee).Append("\n");
            sb.Append("  HolidayFundPaid: ").Append(HolidayFundPaid).Append("\n");
            sb.Append("  HolidayPay: ").Append(HolidayPay).Append("\n");
            sb.Append("  Ssp: ").Append(Ssp).Append("\n");
            sb.Append("  Sap: ").Append(Sap).Append("\n");
            sb.Append("  Smp: ").Append(Smp).Append("\n");
            sb.Append("  Spp: ").Append(Spp).Append("\n");
            sb.Append("  Pp: ").Append(Pp).Append("\n");
            sb.Append("  Spbp: ").Append(Spbp).Append("\n");
            sb.Append("  SalarySacrificeAmount: ").Append(SalarySacrificeAmount).Append("\n");
            sb.Append("  TaxCode: ").Append(TaxCode).Append("\n");
            sb.Append("  Department: ").Append(Department).Append("\n");
            // PaymentMethod prints its C# name, for example CREDITTRANSFER, not the
            // "CREDIT_TRANSFER" text used in JSON.
            sb.Append("  PaymentMethod: ").Append(PaymentMethod).Append("\n");
            sb.Append("  PaymentPeriod: ").Append(PaymentPeriod).Append("\n");
            sb.Append("  GrossForTax: ").Append(GrossForTax).Append("\n");
            sb.Append("  EarningsForNI: ").Append(EarningsForNI).Append("\n");
            sb.Append("  PensionInc: ").Append(PensionInc).Append("\n");
            sb.Append("  EmployerNI: ").Append(EmployerNI).Append("\n");
            sb.Append("  EmployerPensionInc: ").Append(EmployerPensionInc).Append("\n");
            sb.Append("  HolidayFundAccrued: ").Append(HolidayFundAccrued).Append("\n");
            sb.Append("  HolidayFundCF: ").Append(HolidayFundCF).Append("\n");
            sb.Append("  RoundingCF: ").Append(RoundingCF).Append("\n");
            sb.Append("  TotalGrossTD: ").Append(TotalGrossTD).Append("\n");
            sb.Append("  GrossForTaxTD: ").Append(GrossForTaxTD).Append("\n");
            sb.Append("  TaxPaidTD: ").Append(TaxPaidTD).Append("\n");
            sb.Append("  EarningsForNITD: ").Append(EarningsForNITD).Append("\n");
            sb.Append("  NITD: ").Append(NITD).Append("\n");
            sb.Append("  PensionIncTD: ").Append(PensionIncTD).Append("\n");
            sb.Append("  EmployerNITD: ").Append(EmployerNITD).Append("\n");
            sb.Append("  EmployerPensionTD: ").Append(EmployerPensionTD).Append("\n");
            sb.Append("  RndNetPay: ").Append(RndNetPay).Append("\n");
            sb.Append("  HolidayTakenTD: ").Append(HolidayTakenTD).Append("\n");
            sb.Append("  HolidayRemainingTD: ").Append(HolidayRemainingTD).Append("\n");
            sb.Append("  EmployerAPCTD: ").Append(EmployerAPCTD).Append("\n");
            sb.Append("  EmployeeAPCTD: ").Append(EmployeeAPCTD).Append("\n");
            sb.Append("  ProcessPeriod: ").Append(ProcessPeriod).Append("\n");
            // As with Payments and Deductions, these two lines show only the list type when a list
            // is present and an empty value when it is null.
            sb.Append("  Attachments: ").Append(Attachments).Append("\n");
            sb.Append("  Loans: ").Append(Loans).Append("\n");
            sb.Append("  Comment: ").Append(Comment).Append("\n");
            sb.Append("  AddressLine1: ").Append(AddressLine1).Append("\n");
            sb.Append("  AddressLine2: ").Append(AddressLine2).Append("\n");
            sb.Append("  AddressLine3: ").Append(AddressLine3).Append("\n");
            sb.Append("  AddressLine4: ").Append(AddressLine4).Append("\n");
            sb.Append("  AddressLine5: ").Append(AddressLine5).Append("\n");
            sb.Append("  Postcode: ").Append(Postcode).Append("\n");
            sb.Append("}\n");
            // A new string is built on each call and nothing is cached, so the dump reflects the
            // property values at the moment of the call.
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes this object with Newtonsoft, using the DataMember names and indented
            // layout. Null members are left out because EmitDefaultValue is false, while a zero
            // amount such as TotalGross = 0m is still written. Enums go out as their EnumMember
            // strings, and each Payment, Deduction, Attachment and Loan item is serialized
            // according to its own type's members. The method is virtual, so a subclass can change
            // the output.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast gives null both for a null argument and for any object that is not a
            // PayslipRecord, and the typed overload returns false on null. Comparing with a string
            // or with null therefore gives false without throwing. An instance of a subclass
            // passes the cast and is compared on these fields only.
            return this.Equals(input as PayslipRecord);
        }

        /// <summary>
        /// Returns true if PayslipRecord instances are equal
        /// </summary>
        /// <param name="input">Instance of PayslipRecord to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(PayslipRecord input)
        {
            // A null argument never matches. The receiver itself cannot be null in an instance
            // call, so from here on both sides exist, and every field clause below must hold for
            // the result to be true. Comparing a record with itself passes every clause through
            // the == check on each field.
            if (input == null)
                return false;

            // Each scalar clause is true when == holds, which includes both sides being null, or
            // when the left side is non-null and its Equals accepts the right. For decimal? this
            // is numeric, so 1.0m equals 1.00m. List clauses need both lists null or both non-null
            // and SequenceEqual, which compares items in order with their default equality, so [a,
            // b] differs from [b, a] and an empty list differs from null. The && chain stops at
            // the first mismatch: Id "a" against "a" passes, then TotalGross 5m against null fails
            // and the result is false.
            return
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) &&
                (
                    this.EmploymentId == input.EmploymentId ||
                    (this.EmploymentId != null &&
                    this.EmploymentId.Equals(input.EmploymentId))
                ) &&
                (
                    this.Status == input.Status ||
                    (this.Status != null &&
                    this.Status.Equals(input.Status))
                ) &&
                (
                    this.TotalGross == input.TotalGross ||
                    (this.TotalGross != null &&
                    this.TotalGross.Equals(input.TotalGross))
                ) &&
                (
                    this.Payments == input.Payments ||
                    this.Payments != null &&
                    input.Payments != null &&
                    this.Payments.SequenceEqual(input.Payments)
                ) &&
                (
                    this.Deductions == input.Deductions ||
                    this.Deductions != null &&
                    input.Deductions != null &&
                    this.Deductions.SequenceEqual(input.Deductions)
                ) &&
                (
                    this.Updated == input.Updated ||
                    (this.Updated != null &&
                    this.Updated.Equals(input.Updated))
                ) &&
                (
                    this.Created == input.Created ||
                    (this.Created != null &&
                    this.Created.Equals(input.Created))
                ) &&
                (
                    this.PublishedDate == input.PublishedDate ||
                    (this.PublishedDate != null &&
                    this.PublishedDate.Equals(input.PublishedDate))
                ) &&
                (
                    this.ProcessDate == input.ProcessDate ||
                    (this.ProcessDate != null &&
                    this.ProcessDate.Equals(input.ProcessDate))
                ) &&
                (
                    this.CompanyId == input.CompanyId ||
                    (this.CompanyId != null &&
                    this.CompanyId.Equals(input.CompanyId))
                ) &&
                (
                    this.Ref == input.Ref ||
                    (this.Ref != null &&
                    this.Ref.Equals(input.Ref))
                ) &&
                (
                    this.Forename == input.Forename ||
                    (this.Forename != null &&
                    this.Forename.Equals(input.Forename))
                ) &&
                (
                    this.Surname == input.Surname ||
                    (this.Surname != null &&
                    this.Surname.Equals(input.Surname))
                ) &&
                (
                    this.TaxPaid == input.TaxPaid ||
                    (this.TaxPaid != null &&
                    this.TaxPaid.Equals(input.TaxPaid))
                ) &&
                (
                    this.TotalAttachmentCosts == input.TotalAttachmentCosts ||
                    (this.TotalAttachmentCosts != null &&
                    this.TotalAttachmentCosts.Equals(input.TotalAttachmentCosts))
                ) &&
                (
                    this.NiNumber == input.NiNumber ||
                    (this.NiNumber != null &&
                    this.NiNumber.Equals(input.NiNumber))
                ) &&
                (
                    this.NationalInsurance == input.NationalInsurance ||
                    (this.NationalInsurance != null &&
                    this.NationalInsurance.Equals(input.NationalInsurance))
                ) &&
                (
                    this.Pension == input.Pension ||
                    (this.Pension != null &&
                    this.Pension.Equals(input.Pension))
                ) &&
                (
                    this.Avc == input.Avc ||
                    (this.Avc != null &&
                    this.Avc.Equals(input.Avc))
                ) &&
                (
                    this.Apc == input.Apc ||
                    (this.Apc != null &&
                    this.Apc.Equals(input.Apc))
                ) &&
                (
                    this.StudentLoan == input.StudentLoan ||
                    (this.StudentLoan != null &&
                    this.StudentLoan.Equals(input.StudentLoan))
                ) &&
                (
                    this.PostgradLoan == input.PostgradLoan ||
                    (this.PostgradLoan != null &&
                    this.PostgradLoan.Equals(input.PostgradLoan))
                ) &&
                (
                    this.AdminFee == input.AdminFee ||
                    (this.AdminFee != null &&
                    this.AdminFee.Equals(input.AdminFee))
                ) &&
                (
                    this.HolidayFundPaid == input.HolidayFundPaid ||
                    (this.HolidayFundPaid != null &&
                    this.HolidayFundPaid.Equals(input.HolidayFundPaid))
                ) &&
                (
                    this.HolidayPay == input.HolidayPay ||
                    (this.HolidayPay != null &&
                    this.HolidayPay.Equals(input.HolidayPay))
                ) &&
                (
                    this.Ssp == input.Ssp ||
                    (this.Ssp != null &&
                    this.Ssp.Equals(input.Ssp))
                ) &&
                (
                    this.Sap == input.Sap ||
                    (this.Sap != null &&
                    this.Sap.Equals(input.Sap))
                ) &&
                (
                    this.Smp == input.Smp ||
                    (this.Smp != null &&
                    this.Smp.Equals(input.Smp))
                ) &&
                (
                    this.Spp == input.Spp ||
                    (this.Spp != null &&
                    this.Spp.Equals(input.Spp))
                ) &&
                (
                    this.Pp == input.Pp ||
                    (this.Pp != null &&
                    this.Pp.Equals(input.Pp))
                ) &&
                (
                    this.Spbp == input.Spbp ||
                    (this.Spbp != null &&
                    this.Spbp.Equals(input.Spbp))
                ) &&
                (
                    this.SalarySacrificeAmount == input.SalarySacrificeAmount ||
                    (this.SalarySacrificeAmount != null &&
                    this.SalarySacrificeAmount.Equals(input.SalarySacrificeAmount))
                ) &&
                (
                    this.TaxCode == input.TaxCode ||
                    (this.TaxCode != null &&
                    this.TaxCode.Equals(input.TaxCode))
                ) &&
                (
                    this.Department == input.Department ||
                    (this.Department != null &&
                    this.Department.Equals(input.Department))
                ) &&
                (
                    this.PaymentMethod == input.PaymentMethod ||
                    (this.PaymentMethod != null &&
                    this.PaymentMethod.Equals(input.PaymentMethod))
                ) &&
                (
                    this.PaymentPeriod == input.PaymentPeriod ||
                    (this.PaymentPeriod != null &&
                    this.PaymentPeriod.Equals(input.PaymentPeriod))
                ) &&
                (
                    this.GrossForTax == input.GrossForTax ||
                    (this.GrossForTax != null &&
                    this.GrossForTax.Equals(input.GrossForTax))
                ) &&
                (
                    this.EarningsForNI == input.EarningsForNI ||
                    (this.EarningsForNI != null &&
                    this.EarningsForNI.Equals(input.EarningsForNI))
                ) &&
                (
                    this.PensionInc == input.PensionInc ||
                    (this.PensionInc != null &&
                    this.PensionInc.Equals(input.PensionInc))
                ) &&
                (
                    this.EmployerNI == input.EmployerNI ||
                    (this.EmployerNI != null &&
                    this.EmployerNI.Equals(input.EmployerNI))
                ) &&
                (
                    this.EmployerPensionInc == input.EmployerPensionInc ||
                    (this.EmployerPensionInc != null &&
                    this.EmployerPensionInc.Equals(input.EmployerPensionInc))
                ) &&
                (
                    this.HolidayFundAccrued == input.HolidayFundAccrued ||
                    (this.HolidayFundAccrued != null &&
                    this.HolidayFundAccrued.Equals(input.HolidayFundAccrued))
                ) &&
                (
                    this.HolidayFundCF == input.HolidayFundCF ||
                    (this.HolidayFundCF != null &&
                    this.HolidayFundCF.Equals(input.HolidayFundCF))
                ) &&
                (
                    this.RoundingCF == input.RoundingCF ||
                    (this.RoundingCF != null &&
                    this.RoundingCF.Equals(input.RoundingCF))
                ) &&
                (
                    this.TotalGrossTD == input.TotalGrossTD ||
                    (this.TotalGrossTD != null &&
                    this.TotalGrossTD.Equals(input.TotalGrossTD))
                ) &&
                (
                    this.GrossForTaxTD == input.GrossForTaxTD ||
                    (this.GrossForTaxTD != null &&
                    this.GrossForTaxTD.Equals(input.GrossForTaxTD))
                ) &&
                (
                    this.TaxPaidTD == input.TaxPaidTD ||
                    (this.TaxPaidTD != null &&
                    this.TaxPaidTD.Equals(input.TaxPaidTD))
                ) &&
                (
                    this.EarningsForNITD == input.EarningsForNITD ||
                    (this.EarningsForNITD != null &&
                    this.EarningsForNITD.Equals(input.EarningsForNITD))
                ) &&
                (
                    this.NITD == input.NITD ||
                    (this.NITD != null &&
                    this.NITD.Equals(input.NITD))
                ) &&
                (
                    this.PensionIncTD == input.PensionIncTD ||
                    (this.PensionIncTD != null &&
                    this.PensionIncTD.Equals(input.PensionIncTD))
                ) &&
                (
                    this.EmployerNITD == input.EmployerNITD ||
                    (this.EmployerNITD != null &&
                    this.EmployerNITD.Equals(input.EmployerNITD))
                ) &&
                (
                    this.EmployerPensionTD == input.EmployerPensionTD ||
                    (this.EmployerPensionTD != null &&
                    this.EmployerPensionTD.Equals(input.EmployerPensionTD))
                ) &&
                (
                    this.RndNetPay == input.RndNetPay ||
                    (this.RndNetPay != null &&
                    this.RndNetPay.Equals(input.RndNetPay))
                ) &&
                (
                    this.HolidayTakenTD == input.HolidayTakenTD ||
                    (this.HolidayTakenTD != null &&
                    this.HolidayTakenTD.Equals(input.HolidayTakenTD))
                ) &&
                (
                    this.HolidayRemainingTD == input.HolidayRemainingTD ||
                    (this.HolidayRemainingTD != null &&
                    this.HolidayRemainingTD.Equals(input.HolidayRemainingTD))
                ) &&
                (
                    this.EmployerAPCTD == input.EmployerAPCTD ||
                    (this.EmployerAPCTD != null &&
                    this.EmployerAPCTD.Equals(input.EmployerAPCTD))
                ) &&
                (
                    this.EmployeeAPCTD == input.EmployeeAPCTD ||
                    (this.EmployeeAPCTD != null &&
                    this.EmployeeAPCTD.Equals(input.EmployeeAPCTD))
                ) &&
                (
                    this.ProcessPeriod == input.ProcessPeriod ||
                    (this.ProcessPeriod != null &&
                    this.ProcessPeriod.Equals(input.ProcessPeriod))
                ) &&
                (
                    this.Attachments == input.Attachments ||
                    this.Attachments != null &&
                    input.Attachments != null &&
                    this.Attachments.SequenceEqual(input.Attachments)
                ) &&
                (
                    this.Loans == input.Loans ||
                    this.Loans != null &&
                    input.Loans != null &&
                    this.Loans.SequenceEqual(input.Loans)
                ) &&
                (
                    this.Comment == input.Comment ||
                    (this.Comment != null &&
                    this.Comment.Equals(input.Comment))
                ) &&
                (
                    this.AddressLine1 == input.AddressLine1 ||
                    (this.AddressLine1 != null &&
                    this.AddressLine1.Equals(input.AddressLine1))
                ) &&
                (
                    this.AddressLine2 == input.AddressLine2 ||
                    (this.AddressLine2 != null &&
                    this.AddressLine2.Equals(input.AddressLine2))
                ) &&
                (
                    this.AddressLine3 == input.AddressLine3 ||
                    (this.AddressLine3 != null &&
                    this.AddressLine3.Equals(input.AddressLine3))
                ) &&
                (
                    this.AddressLine4 == input.AddressLine4 ||
                    (this.AddressLine4 != null &&
                    this.AddressLine4.Equals(input.AddressLine4))
                ) &&
                (
                    this.AddressLine5 == input.AddressLine5 ||
                    (this.AddressLine5 != null &&
                    this.AddressLine5.Equals(input.AddressLine5))
                ) &&
                (
                    this.Postcode == input.Postcode ||
                    (this.Postcode != null &&
                    this.Postcode.Equals(input.Postcode))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The multiply-and-add chain exceeds the int range after a few fields. The unchecked
            // block keeps it wrapping even if the project turns on checked arithmetic, so hashing
            // never throws OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Seed 41 and multiplier 59: each non-null field is folded in as hashCode =
                // hashCode * 59 + fieldHash. With every field null the result stays 41. With only
                // Id set to a string whose hash is H, the result is 41 * 59 + H = 2419 + H.
                var hashCode = 41;
                // Null fields are skipped rather than folded in as zero. Two records that differ
                // only in which field holds a value can therefore collide; Equals still tells them
                // apart, and a collision only costs lookup speed.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                // This contribution comes from LowerCaseString's own GetHashCode. That method must
                // agree with LowerCaseString's Equals, or two records that Equals calls equal
                // could hash differently.
                if (this.EmploymentId != null)
                    hashCode = hashCode * 59 + this.EmploymentId.GetHashCode();
                // A nullable enum with a value hashes as its underlying number, so with only
                // Status set to PUBLISHED (2) the result is 41 * 59 + 2 = 2421, and with PENDING
                // (1) it is 2420.
                if (this.Status != null)
                    hashCode = hashCode * 59 + this.Status.GetHashCode();
                // Decimals that compare equal hash alike, so 5.0m and 5.00m contribute the same
                // value, which keeps this line consistent with the numeric comparison in Equals.
                if (this.TotalGross != null)
                    hashCode = hashCode * 59 + this.TotalGross.GetHashCode();
                // A list hashes by folding each element's hash in order with the same 41 and 59
                // scheme, matching SequenceEqual in Equals: equal sequences give equal hashes, and
                // reordering the items usually changes the result. EqualityComparer.Default
                // returns 0 for a null element instead of throwing. An empty list contributes 41
                // while a null list contributes nothing, in line with Equals treating the two as
                // different.
                if (this.Payments != null)
                    hashCode = hashCode * 59 + this.Payments.Aggregate(41, (h, p) => h * 59 + EqualityComparer<Payment>.Default.GetHashCode(p));
                // The same ordered fold is used as for Payments. A Deductions list holding one
                // item d contributes 41 * 59 + hash(d) = 2419 + hash(d), which is then added to
                // the running total as hashCode * 59 + that value.
                if (this.Deductions != null)
                    hashCode = hashCode * 59 + this.Deductions.Aggregate(41, (h, d) => h * 59 + EqualityComparer<Deduction>.Default.GetHashCode(d));
                // DateTime hashing is based on the tick count, consistent with the equality check,
                // which ignores DateTimeKind.
                if (this.Updated != null)
                    hashCode = hashCode * 59 + this.Updated.GetHashCode();
                if (this.Created != null)
                    hashCode = hashCode * 59 + this.Created.GetHashCode();
                if (this.PublishedDate != null)
                    hashCode = hashCode * 59 + this.PublishedDate.GetHashCode();
                if (this.ProcessDate != null)
                    hashCode = hashCode * 59 + this.ProcessDate.GetHashCode();
                if (this.CompanyId != null)
                    hashCode = hashCode * 59 + this.CompanyId.GetHashCode();
                // On .NET Core and later, string hash codes vary from one process run to the next,
                // so this total must not be stored or sent between processes. It is only
                // meaningful within one run, for sets and dictionaries.
                if (this.Ref != null)
                    hashCode = hashCode * 59 + this.Ref.GetHashCode();
                if (this.Forename != null)
                    hashCode = hashCode * 59 + this.Forename.GetHashCode();
                if (this.Surname != null)
                    hashCode = hashCode * 59 + this.Surname.GetHashCode();
                if (this.TaxPaid != null)
                    hashCode = hashCode * 59 + this.TaxPaid.GetHashCode();
                if (this.TotalAttachmentCosts != null)
                    hashCode = hashCode * 59 + this.TotalAttachmentCosts.GetHashCode();
                if (this.NiNumber != null)
                    hashCode = hashCode * 59 + this.NiNumber.GetHashCode();
                if (this.NationalInsurance != null)
                    hashCode = hashCode * 59 + this.NationalInsurance.GetHashCode();
                if (this.Pension != null)
                    hashCode = hashCode * 59 + this.Pension.GetHashCode();
                if (this.Avc != null)
                    hashCode = hashCode * 59 + this.Avc.GetHashCode();
                if (this.Apc != null)
                    hashCode = hashCode * 59 + this.Apc.GetHashCode();
                if (this.StudentLoan != null)
                    hashCode = hashCode * 59 + this.StudentLoan.GetHashCode();
                if (this.PostgradLoan != null)
                    hashCode = hashCode * 59 + this.PostgradLoan.GetHashCode();
                if (this.AdminFee != null)
                    hashCode = hashCode * 59 + this.AdminFee.GetHashCode();
                if (this.HolidayFundPaid != null)
                    hashCode = hashCode * 59 + this.HolidayFundPaid.GetHashCode();
                if (this.HolidayPay != null)
                    hashCode = hashCode * 59 + this.HolidayPay.GetHashCode();
                if (this.Ssp != null)
                    hashCode = hashCode * 59 + this.Ssp.GetHashCode();
                if (this.Sap != null)
                    hashCode = hashCode * 59 + this.Sap.GetHashCode();
                if (this.Smp != null)
                    hashCode = hashCode * 59 + this.Smp.GetHashCode();
                if (this.Spp != null)
                    hashCode = hashCode * 59 + this.Spp.GetHashCode();
                if (this.Pp != null)
                    hashCode = hashCode * 59 + this.Pp.GetHashCode();
                if (this.Spbp != null)
                    hashCode = hashCode * 59 + this.Spbp.GetHashCode();
                if (this.SalarySacrificeAmount != null)
                    hashCode = hashCode * 59 + this.SalarySacrificeAmount.GetHashCode();
                if (this.TaxCode != null)
                    hashCode = hashCode * 59 + this.TaxCode.GetHashCode();
                if (this.Department != null)
                    hashCode = hashCode * 59 + this.Department.GetHashCode();
                // Like Status, the payment method contributes its underlying number, for example 4
                // for CREDITTRANSFER or 7 for SALARYPAYMENTS.
                if (this.PaymentMethod != null)
                    hashCode = hashCode * 59 + this.PaymentMethod.GetHashCode();
                if (this.PaymentPeriod != null)
                    hashCode = hashCode * 59 + this.PaymentPeriod.GetHashCode();
                if (this.GrossForTax != null)
                    hashCode = hashCode * 59 + this.GrossForTax.GetHashCode();
                if (this.EarningsForNI != null)
                    hashCode = hashCode * 59 + this.EarningsForNI.GetHashCode();
                if (this.PensionInc != null)
                    hashCode = hashCode * 59 + this.PensionInc.GetHashCode();
                if (this.EmployerNI != null)
                    hashCode = hashCode * 59 + this.EmployerNI.GetHashCode();
                if (this.EmployerPensionInc != null)
                    hashCode = hashCode * 59 + this.EmployerPensionInc.GetHashCode();
                if (this.HolidayFundAccrued != null)
                    hashCode = hashCode * 59 + this.HolidayFundAccrued.GetHashCode();
                if (this.HolidayFundCF != null)
                    hashCode = hashCode * 59 + this.HolidayFundCF.GetHashCode();
                if (this.RoundingCF != null)
                    hashCode = hashCode * 59 + this.RoundingCF.GetHashCode();
                if (this.TotalGrossTD != null)
                    hashCode = hashCode * 59 + this.TotalGrossTD.GetHashCode();
                if (this.GrossForTaxTD != null)
                    hashCode = hashCode * 59 + this.GrossForTaxTD.GetHashCode();
                if (this.TaxPaidTD != null)
                    hashCode = hashCode * 59 + this.TaxPaidTD.GetHashCode();
                if (this.EarningsForNITD != null)
                    hashCode = hashCode * 59 + this.EarningsForNITD.GetHashCode();
                if (this.NITD != null)
                    hashCode = hashCode * 59 + this.NITD.GetHashCode();
                if (this.PensionIncTD != null)
                    hashCode = hashCode * 59 + this.PensionIncTD.GetHashCode();
                if (this.EmployerNITD != null)
                    hashCode = hashCode * 59 + this.EmployerNITD.GetHashCode();
                if (this.EmployerPensionTD != null)
                    hashCode = hashCode * 59 + this.EmployerPensionTD.GetHashCode();
                if (this.RndNetPay != null)
                    hashCode = hashCode * 59 + this.RndNetPay.GetHashCode();
                if (this.HolidayTakenTD != null)
                    hashCode = hashCode * 59 + this.HolidayTakenTD.GetHashCode();
                if (this.HolidayRemainingTD != null)
                    hashCode = hashCode * 59 + this.HolidayRemainingTD.GetHashCode();
                if (this.EmployerAPCTD != null)
                    hashCode = hashCode * 59 + this.EmployerAPCTD.GetHashCode();
                if (this.EmployeeAPCTD != null)
                    hashCode = hashCode * 59 + this.EmployeeAPCTD.GetHashCode();
                if (this.ProcessPeriod != null)
                    hashCode = hashCode * 59 + this.ProcessPeriod.GetHashCode();
                // Same ordered fold as Payments. The element hashes come from Attachment's own
                // GetHashCode, which must agree with its Equals for this line to stay consistent
                // with the SequenceEqual clause.
                if (this.Attachments != null)
                    hashCode = hashCode * 59 + this.Attachments.Aggregate(41, (h, a) => h * 59 + EqualityComparer<Attachment>.Default.GetHashCode(a));
                // Same ordered fold again, using Loan's default hashing. An empty Loans list still
                // changes the total, since it folds in 41.
                if (this.Loans != null)
                    hashCode = hashCode * 59 + this.Loans.Aggregate(41, (h, l) => h * 59 + EqualityComparer<Loan>.Default.GetHashCode(l));
                if (this.Comment != null)
                    hashCode = hashCode * 59 + this.Comment.GetHashCode();
                if (this.AddressLine1 != null)
                    hashCode = hashCode * 59 + this.AddressLine1.GetHashCode();
                if (this.AddressLine2 != null)
                    hashCode = hashCode * 59 + this.AddressLine2.GetHashCode();
                if (this.AddressLine3 != null)
                    hashCode = hashCode * 59 + this.AddressLine3.GetHashCode();
                if (this.AddressLine4 != null)
                    hashCode = hashCode * 59 + this.AddressLine4.GetHashCode();
                if (this.AddressLine5 != null)
                    hashCode = hashCode * 59 + this.AddressLine5.GetHashCode();
                if (this.Postcode != null)
                    hashCode = hashCode * 59 + this.Postcode.GetHashCode();
                // Every field is mutable, so the hash changes whenever a property or the contents
                // of a list it holds changes. A record must not be changed while it is a key in a
                // dictionary or a member of a hash set, or later lookups will miss it.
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
            // Yields an empty sequence, so DataAnnotations validation of this object reports no
            // errors whatever the field values are, including a record with every field null. This
            // is an explicit interface implementation, so it is reached only through an
            // IValidatableObject reference.
            yield break;
        }
    }

}
