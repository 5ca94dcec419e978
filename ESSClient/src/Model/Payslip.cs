/*
 * Holds the fields of one payslip as a mutable object that Newtonsoft.Json writes to and reads
 * from JSON. The constructor throws InvalidDataException when the employment reference, forename,
 * NI number, process date or surname is null, and stores every other argument without checks.
 * After construction every property has a public setter and nothing checks the values again. Three
 * nested enums give the payment method, pay period and status fixed string names on the wire, and
 * attribute converters shape a few more fields. ToString, Equals and GetHashCode each cover every
 * property in the same order, so a new property has to be added to all three, to the constructor,
 * and given a DataMember attribute.
 */
using System;
using System.Linq;
using System.IO;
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
    /// For Json.NET, a DataContract class is opt-in: only members marked DataMember are serialized,
    /// and each uses the Name given in its attribute, such as "NITD" or "ref".
    /// EmitDefaultValue=false on every member makes Json.NET skip a member whose value equals the
    /// default of its type. That default is null for the strings, lists and nullable numbers and
    /// dates, and 0 for the non-nullable Status. A decimal? holding 0 is still written, because its
    /// default is null and not 0.
    /// </summary>
    [DataContract]
    public class Payslip :  IEquatable<Payslip>, IValidatableObject
    {
        /// <summary>
        /// StringEnumConverter writes and reads each member as its EnumMember text rather than its
        /// number, so CREDITTRANSFER goes out as "CREDIT_TRANSFER" and DIRECTBACS as "DIRECT_BACS".
        /// Numbering starts at 1, so the value 0 matches no named member. The property below is
        /// nullable, so an unset method is null and is left out of the JSON.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PaymentMethodEnum
        {
            /// <summary>
            /// Enum BACSEnum for BACS
            /// </summary>
            [EnumMember(Value = "BACS")]
            BACS = 1,

            /// <summary>
            /// Enum CASHEnum for CASH
            /// </summary>
            [EnumMember(Value = "CASH")]
            CASH = 2,

            /// <summary>
            /// Enum CHEQUEEnum for CHEQUE
            /// </summary>
            [EnumMember(Value = "CHEQUE")]
            CHEQUE = 3,

            /// <summary>
            /// Enum CREDITTRANSFEREnum for CREDIT_TRANSFER
            /// </summary>
            [EnumMember(Value = "CREDIT_TRANSFER")]
            CREDITTRANSFER = 4,

            /// <summary>
            /// Enum DIRECTBACSEnum for DIRECT_BACS
            /// </summary>
            [EnumMember(Value = "DIRECT_BACS")]
            DIRECTBACS = 5,

            /// <summary>
            /// Enum SAGEPAYMENTSEnum for SAGE_PAYMENTS
            /// </summary>
            [EnumMember(Value = "SAGE_PAYMENTS")]
            SAGEPAYMENTS = 6,

            /// <summary>
            /// Enum SALARYPAYMENTSEnum for SALARY_PAYMENTS
            /// </summary>
            [EnumMember(Value = "SALARY_PAYMENTS")]
            SALARYPAYMENTS = 7        
        }

        /// <summary>
        /// Gets or Sets PaymentMethod
        /// </summary>
        [DataMember(Name="paymentMethod", EmitDefaultValue=false)]
        public PaymentMethodEnum? PaymentMethod { get; set; }
        /// <summary>
        /// Follows the same string-name scheme as the payment method: FOURWEEKLY is exchanged as
        /// "FOUR_WEEKLY", and the other four members use their own names. The values run from 1 to
        /// 5, and an unset period is held as null in the nullable property below, so it is omitted
        /// from output.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PaymentPeriodEnum
        {
            /// <summary>
            /// Enum ANNUALLYEnum for ANNUALLY
            /// </summary>
            [EnumMember(Value = "ANNUALLY")]
            ANNUALLY = 1,

            /// <summary>
            /// Enum FORTNIGHTLYEnum for FORTNIGHTLY
            /// </summary>
            [EnumMember(Value = "FORTNIGHTLY")]
            FORTNIGHTLY = 2,

            /// <summary>
            /// Enum FOURWEEKLYEnum for FOUR_WEEKLY
            /// </summary>
            [EnumMember(Value = "FOUR_WEEKLY")]
            FOURWEEKLY = 3,

            /// <summary>
            /// Enum MONTHLYEnum for MONTHLY
            /// </summary>
            [EnumMember(Value = "MONTHLY")]
            MONTHLY = 4,

            /// <summary>
            /// Enum WEEKLYEnum for WEEKLY
            /// </summary>
            [EnumMember(Value = "WEEKLY")]
            WEEKLY = 5        
        }

        /// <summary>
        /// Gets or Sets PaymentPeriod
        /// </summary>
        [DataMember(Name="paymentPeriod", EmitDefaultValue=false)]
        public PaymentPeriodEnum? PaymentPeriod { get; set; }
        /// <summary>
        /// The Status property below is not nullable. The constructor's default for status is
        /// default(StatusEnum), which is 0 and matches neither member. Because of
        /// EmitDefaultValue=false, Json.NET omits a Status of 0, so a payslip built without a
        /// status produces JSON with no "status" key. PENDING (1) and PUBLISHED (2) are written as
        /// those words.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum StatusEnum
        {
            /// <summary>
            /// Enum PENDINGEnum for PENDING
            /// </summary>
            [EnumMember(Value = "PENDING")]
            PENDING = 1,

            /// <summary>
            /// Enum PUBLISHEDEnum for PUBLISHED
            /// </summary>
            [EnumMember(Value = "PUBLISHED")]
            PUBLISHED = 2        
        }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="status", EmitDefaultValue=false)]
        public StatusEnum Status { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="Payslip" /> class.
        /// </summary>
        /// <param name="id">The unique identifier of this payslip.  You should place a unique value here such as a document number for this payslip. This value is unique for each tenant..</param>
        /// <param name="employmentId">Employment reference you created when running create employment request.  Please note this value is case insensitive (required).</param>
        /// <param name="nITD">nITD.</param>
        /// <param name="addressLine1">addressLine1.</param>
        /// <param name="addressLine2">addressLine2.</param>
        /// <param name="addressLine3">addressLine3.</param>
        /// <param name="addressLine4">addressLine4.</param>
        /// <param name="addressLine5">addressLine5.</param>
        /// <param name="adminFee">adminFee.</param>
        /// <param name="apc">apc.</param>
        /// <param name="attachments">attachments.</param>
        /// <param name="avc">avc.</param>
        /// <param name="comment">comment.</param>
        /// <param name="deductions">deductions.</param>
        /// <param name="department">department.</param>
        /// <param name="earningsForNI">earningsForNI.</param>
        /// <param name="earningsForNITD">earningsForNITD.</param>
        /// <param name="employeeAPCTD">employeeAPCTD.</param>
        /// <param name="employerAPCTD">employerAPCTD.</param>
        /// <param name="employerNI">employerNI.</param>
        /// <param name="employerNITD">employerNITD.</param>
        /// <param name="employerPensionInc">employerPensionInc.</param>
        /// <param name="employerPensionTD">employerPensionTD.</param>
        /// <param name="forename">forename (required).</param>
        /// <param name="grossForTax">grossForTax.</param>
        /// <param name="grossForTaxTD">grossForTaxTD.</param>
        /// <param name="holidayFundAccrued">holidayFundAccrued.</param>
        /// <param name="holidayFundCF">holidayFundCF.</param>
        /// <param name="holidayFundPaid">holidayFundPaid.</param>
        /// <param name="holidayPay">holidayPay.</param>
        /// <param name="holidayRemainingTD">holidayRemainingTD.</param>
        /// <param name="holidayTakenTD">holidayTakenTD.</param>
        /// <param name="loans">loans.</param>
        /// <param name="nationalInsurance">nationalInsurance.</param>
        /// <param name="niNumber">niNumber (required).</param>
        /// <param name="paymentMethod">paymentMethod.</param>
        /// <param name="paymentPeriod">paymentPeriod.</param>
        /// <param name="payments">payments.</param>
        /// <param name="pension">pension.</param>
        /// <param name="pensionInc">pensionInc.</param>
        /// <param name="pensionIncTD">pensionIncTD.</param>
        /// <param name="postcode">postcode.</param>
        /// <param name="postgradLoan">postgradLoan.</param>
        /// <param name="pp">pp.</param>
        /// <param name="processDate">The date the pay was processed (required).</param>
        /// <param name="processPeriod">processPeriod.</param>
        /// <param name="publishedDate">publishedDate.</param>
        /// <param name="_ref">_ref.</param>
        /// <param name="rndNetPay">rndNetPay.</param>
        /// <param name="roundingCF">roundingCF.</param>
        /// <param name="salarySacrificeAmount">salarySacrificeAmount.</param>
        /// <param name="sap">sap.</param>
        /// <param name="smp">smp.</param>
        /// <param name="spbp">spbp.</param>
        /// <param name="spp">spp.</param>
        /// <param name="ssp">ssp.</param>
        /// <param name="status">status.</param>
        /// <param name="studentLoan">studentLoan.</param>
        /// <param name="surname">surname (required).</param>
        /// <param name="taxCode">taxCode.</param>
        /// <param name="taxPaid">taxPaid.</param>
        /// <param name="taxPaidTD">taxPaidTD.</param>
        /// <param name="totalAttachmentCosts">totalAttachmentCosts.</param>
        /// <param name="totalGross">totalGross.</param>
        /// <param name="totalGrossTD">totalGrossTD.</param>
        public Payslip(string id = default(string), LowerCaseString employmentId = default(LowerCaseString), decimal? nITD = default(decimal?), string addressLine1 = default(string), string addressLine2 = default(string), string addressLine3 = default(string), string addressLine4 = default(string), string addressLine5 = default(string), decimal? adminFee = default(decimal?), decimal? apc = default(decimal?), List<Attachment> attachments = default(List<Attachment>), decimal? avc = default(decimal?), string comment = default(string), List<Deduction> deductions = default(List<Deduction>), string department = default(string), decimal? earningsForNI = default(decimal?), decimal? earningsForNITD = default(decimal?), decimal? employeeAPCTD = default(decimal?), decimal? employerAPCTD = default(decimal?), decimal? employerNI = default(decimal?), decimal? employerNITD = default(decimal?), decimal? employerPensionInc = default(decimal?), decimal? employerPensionTD = default(decimal?), string forename = default(string), decimal? grossForTax = default(decimal?), decimal? grossForTaxTD = default(decimal?), decimal? holidayFundAccrued = default(decimal?), decimal? holidayFundCF = default(decimal?), decimal? holidayFundPaid = default(decimal?), decimal? holidayPay = default(decimal?), decimal? holidayRemainingTD = default(decimal?), decimal? holidayTakenTD = default(decimal?), List<Loan> loans = default(List<Loan>), decimal? nationalInsurance = default(decimal?), string niNumber = default(string), PaymentMethodEnum? paymentMethod = default(PaymentMethodEnum?), PaymentPeriodEnum? paymentPeriod = default(PaymentPeriodEnum?), List<Payment> payments = default(List<Payment>), decimal? pension = default(decimal?), decimal? pensionInc = default(decimal?), decimal? pensionIncTD = default(decimal?), string postcode = default(string), decimal? postgradLoan = default(decimal?), decimal? pp = default(decimal?), DateTime? processDate = default(DateTime?), int? processPeriod = default(int?), DateTime? publishedDate = default(DateTime?), string _ref = default(string), decimal? rndNetPay = default(decimal?), decimal? roundingCF = default(decimal?), decimal? salarySacrificeAmount = default(decimal?), decimal? sap = default(decimal?), decimal? smp = default(decimal?), decimal? spbp = default(decimal?), decimal? spp = default(decimal?), decimal? ssp = default(decimal?), StatusEnum status = default(StatusEnum), decimal? studentLoan = default(decimal?), string surname = default(string), string taxCode = default(string), decimal? taxPaid = default(decimal?), decimal? taxPaidTD = default(decimal?), decimal? totalAttachmentCosts = default(decimal?), decimal? totalGross = default(decimal?), decimal? totalGrossTD = default(decimal?))
        {
            // to ensure "employmentId" is required (not null)
            if (employmentId == null)
            {
                // InvalidDataException comes from System.IO. The null checks run in a fixed order:
                // employmentId, forename, niNumber, processDate, then surname. The first null
                // argument decides the message, so new Payslip() with no arguments reports
                // employmentId. The class has no parameterless constructor, so Json.NET builds
                // instances through this single public constructor, and JSON that lacks one of
                // these values fails here as well.
                throw new InvalidDataException("employmentId is a required property for Payslip and cannot be null");
            }
            else
            {
                // Only null is rejected. Any non-null LowerCaseString is stored as passed,
                // whatever it contains, and no further normalisation is done at this point.
                this.EmploymentId = employmentId;
            }
            
            // to ensure "forename" is required (not null)
            if (forename == null)
            {
                // The check is for null only, so an empty or all-space forename is accepted and
                // stored unchanged.
                throw new InvalidDataException("forename is a required property for Payslip and cannot be null");
            }
            else
            {
                // The forename is stored exactly as given. Equals later compares it with
                // string.Equals, which is ordinal and case-sensitive, so "Ann" and "ANN" make two
                // payslips unequal.
                this.Forename = forename;
            }
            
            // to ensure "niNumber" is required (not null)
            if (niNumber == null)
            {
                // No format or length check is made on the NI number here: any non-null string,
                // including an empty one, passes.
                throw new InvalidDataException("niNumber is a required property for Payslip and cannot be null");
            }
            else
            {
                // The NI number is stored as given and appears in full in ToString and ToJson
                // output.
                this.NiNumber = niNumber;
            }
            
            // to ensure "processDate" is required (not null)
            if (processDate == null)
            {
                // For a DateTime? only a missing value fails this test. DateTime.MinValue or any
                // other real date, however far in the past or future, is accepted.
                throw new InvalidDataException("processDate is a required property for Payslip and cannot be null");
            }
            else
            {
                // The process date is held as a DateTime?. The DateTimeJsonConverter named on the
                // property handles it in JSON, while ToString prints it with DateTime's own
                // culture-dependent formatting.
                this.ProcessDate = processDate;
            }
            // Status is assigned between the required checks and needs no null test, because an
            // enum value cannot be null. If the surname check below then throws, the caller never
            // receives the partly filled object, so the order of these assignments has no visible
            // effect.
            this.Status = status;
            
            // to ensure "surname" is required (not null)
            if (surname == null)
            {
                // The surname is the last required value checked. By this point the employment
                // reference, forename, NI number, process date and status have already been
                // assigned, but a throw here discards the whole instance.
                throw new InvalidDataException("surname is a required property for Payslip and cannot be null");
            }
            else
            {
                // The surname is stored unchanged. Like the forename, an empty string passes and
                // case matters in Equals.
                this.Surname = surname;
            }
            // The parameter is named _ref because ref is a C# keyword. The value is serialized
            // under the JSON name "ref" and is optional, so null is stored and then omitted.
            this.Ref = _ref;
            // The id is not checked: null is accepted and stored, the "id" key is then left out of
            // ToJson output, and Equals treats two null ids as matching.
            this.Id = id;
            // From here to the end, every optional argument is copied straight into its property.
            // No amount is checked for sign, range or number of decimal places, so zero and
            // negative values are stored as given.
            this.NITD = nITD;
            this.AddressLine1 = addressLine1;
            this.AddressLine2 = addressLine2;
            this.AddressLine3 = addressLine3;
            this.AddressLine4 = addressLine4;
            this.AddressLine5 = addressLine5;
            this.AdminFee = adminFee;
            this.Apc = apc;
            // The list reference itself is stored, not a copy. Items the caller adds to or removes
            // from that list later show up in this payslip, in Equals and in GetHashCode. A null
            // list stays null rather than becoming empty.
            this.Attachments = attachments;
            this.Avc = avc;
            this.Comment = comment;
            // Deductions follows the same reference-storing rule as attachments. Equals treats a
            // null list and an empty list as different.
            this.Deductions = deductions;
            this.Department = department;
            this.EarningsForNI = earningsForNI;
            this.EarningsForNITD = earningsForNITD;
            this.EmployeeAPCTD = employeeAPCTD;
            this.EmployerAPCTD = employerAPCTD;
            this.EmployerNI = employerNI;
            this.EmployerNITD = employerNITD;
            this.EmployerPensionInc = employerPensionInc;
            this.EmployerPensionTD = employerPensionTD;
            this.GrossForTax = grossForTax;
            this.GrossForTaxTD = grossForTaxTD;
            this.HolidayFundAccrued = holidayFundAccrued;
            // The value is stored unchanged here. Only when it passes through JSON does the
            // RoundingJsonConverter named on the property take part, constructed with the argument
            // 2 from its attribute.
            this.HolidayFundCF = holidayFundCF;
            this.HolidayFundPaid = holidayFundPaid;
            this.HolidayPay = holidayPay;
            this.HolidayRemainingTD = holidayRemainingTD;
            this.HolidayTakenTD = holidayTakenTD;
            // Loans is stored by reference, like the other lists. Equals and GetHashCode treat the
            // order of its items as significant.
            this.Loans = loans;
            this.NationalInsurance = nationalInsurance;
            // Left at its default, the payment method is null rather than a member value and is
            // omitted from JSON. Any value passed in is kept, even a number that matches no named
            // member.
            this.PaymentMethod = paymentMethod;
            this.PaymentPeriod = paymentPeriod;
            // Payments is kept by reference. Changing the list after the payslip has been added to
            // a hashed collection changes the payslip's hash code.
            this.Payments = payments;
            this.Pension = pension;
            this.PensionInc = pensionInc;
            this.PensionIncTD = pensionIncTD;
            this.Postcode = postcode;
            this.PostgradLoan = postgradLoan;
            this.Pp = pp;
            // The process period is an optional int? with no bounds check, so zero, negative or
            // large period numbers are stored as passed.
            this.ProcessPeriod = processPeriod;
            // No cross-check is made between PublishedDate and Status: a PUBLISHED payslip may
            // have no published date, and a PENDING one may have one.
            this.PublishedDate = publishedDate;
            this.RndNetPay = rndNetPay;
            this.RoundingCF = roundingCF;
            this.SalarySacrificeAmount = salarySacrificeAmount;
            this.Sap = sap;
            this.Smp = smp;
            this.Spbp = spbp;
            this.Spp = spp;
            this.Ssp = ssp;
            this.StudentLoan = studentLoan;
            // The tax code is a free string with no format check. Null leaves it out of the JSON.
            this.TaxCode = taxCode;
            this.TaxPaid = taxPaid;
            this.TaxPaidTD = taxPaidTD;
            this.TotalAttachmentCosts = totalAttachmentCosts;
            this.TotalGross = totalGross;
            // This is the last assignment. Once construction is done, the public setters let
            // callers set even the required properties back to null, and nothing in this class
            // rejects that later.
            this.TotalGrossTD = totalGrossTD;
        }
        
        /// <summary>
        /// The unique identifier of this payslip.  You should place a unique value here such as a document number for this payslip. This value is unique for each tenant.
        /// </summary>
        /// <value>The unique identifier of this payslip.  You should place a unique value here such as a document number for this payslip. This value is unique for each tenant.</value>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        /// <summary>
        /// Employment reference you created when running create employment request.  Please note this value is case insensitive (required)
        /// </summary>
        /// <value>Employment reference you created when running create employment request.  Please note this value is case insensitive (required)</value>
        [DataMember(Name="employmentId", EmitDefaultValue=false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString EmploymentId { get; set; }
        /// <summary>
        /// Gets or Sets NITD
        /// </summary>
        [DataMember(Name="NITD", EmitDefaultValue=false)]
        public decimal? NITD { get; set; }
        /// <summary>
        /// Gets or Sets AddressLine1
        /// </summary>
        [DataMember(Name="addressLine1", EmitDefaultValue=false)]
        public string AddressLine1 { get; set; }
        /// <summary>
        /// Gets or Sets AddressLine2
        /// </summary>
        [DataMember(Name="addressLine2", EmitDefaultValue=false)]
        public string AddressLine2 { get; set; }
        /// <summary>
        /// Gets or Sets AddressLine3
        /// </summary>
        [DataMember(Name="addressLine3", EmitDefaultValue=false)]
        public string AddressLine3 { get; set; }
        /// <summary>
        /// Gets or Sets AddressLine4
        /// </summary>
        [DataMember(Name="addressLine4", EmitDefaultValue=false)]
        public string AddressLine4 { get; set; }
        /// <summary>
        /// Gets or Sets AddressLine5
        /// </summary>
        [DataMember(Name="addressLine5", EmitDefaultValue=false)]
        public string AddressLine5 { get; set; }
        /// <summary>
        /// Gets or Sets AdminFee
        /// </summary>
        [DataMember(Name="adminFee", EmitDefaultValue=false)]
        public decimal? AdminFee { get; set; }
        /// <summary>
        /// Gets or Sets Apc
        /// </summary>
        [DataMember(Name="apc", EmitDefaultValue=false)]
        public decimal? Apc { get; set; }
        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<Attachment> Attachments { get; set; }
        /// <summary>
        /// Gets or Sets Avc
        /// </summary>
        [DataMember(Name="avc", EmitDefaultValue=false)]
        public decimal? Avc { get; set; }
        /// <summary>
        /// Gets or Sets Comment
        /// </summary>
        [DataMember(Name="comment", EmitDefaultValue=false)]
        public string Comment { get; set; }
        /// <summary>
        /// Gets or Sets Deductions
        /// </summary>
        [DataMember(Name="deductions", EmitDefaultValue=false)]
        public List<Deduction> Deductions { get; set; }
        /// <summary>
        /// Gets or Sets Department
        /// </summary>
        [DataMember(Name="department", EmitDefaultValue=false)]
        public string Department { get; set; }
        /// <summary>
        /// Gets or Sets EarningsForNI
        /// </summary>
        [DataMember(Name="earningsForNI", EmitDefaultValue=false)]
        public decimal? EarningsForNI { get; set; }
        /// <summary>
        /// Gets or Sets EarningsForNITD
        /// </summary>
        [DataMember(Name="earningsForNITD", EmitDefaultValue=false)]
        public decimal? EarningsForNITD { get; set; }
        /// <summary>
        /// Gets or Sets EmployeeAPCTD
        /// </summary>
        [DataMember(Name="employeeAPCTD", EmitDefaultValue=false)]
        public decimal? EmployeeAPCTD { get; set; }
        /// <summary>
        /// Gets or Sets EmployerAPCTD
        /// </summary>
        [DataMember(Name="employerAPCTD", EmitDefaultValue=false)]
        public decimal? EmployerAPCTD { get; set; }
        /// <summary>
        /// Gets or Sets EmployerNI
        /// </summary>
        [DataMember(Name="employerNI", EmitDefaultValue=false)]
        public decimal? EmployerNI { get; set; }
        /// <summary>
        /// Gets or Sets EmployerNITD
        /// </summary>
        [DataMember(Name="employerNITD", EmitDefaultValue=false)]
        public decimal? EmployerNITD { get; set; }
        /// <summary>
        /// Gets or Sets EmployerPensionInc
        /// </summary>
        [DataMember(Name="employerPensionInc", EmitDefaultValue=false)]
        public decimal? EmployerPensionInc { get; set; }
        /// <summary>
        /// Gets or Sets EmployerPensionTD
        /// </summary>
        [DataMember(Name="employerPensionTD", EmitDefaultValue=false)]
        public decimal? EmployerPensionTD { get; set; }
        /// <summary>
        /// Gets or Sets Forename
        /// </summary>
        [DataMember(Name="forename", EmitDefaultValue=false)]
        public string Forename { get; set; }
        /// <summary>
        /// Gets or Sets GrossForTax
        /// </summary>
        [DataMember(Name="grossForTax", EmitDefaultValue=false)]
        public decimal? GrossForTax { get; set; }
        /// <summary>
        /// Gets or Sets GrossForTaxTD
        /// </summary>
        [DataMember(Name="grossForTaxTD", EmitDefaultValue=false)]
        public decimal? GrossForTaxTD { get; set; }
        /// <summary>
        /// Gets or Sets HolidayFundAccrued
        /// </summary>
        [DataMember(Name="holidayFundAccrued", EmitDefaultValue=false)]
        public decimal? HolidayFundAccrued { get; set; }
        /// <summary>
        /// Gets or Sets HolidayFundCF
        /// </summary>
        [DataMember(Name="holidayFundCF", EmitDefaultValue=false)]
        [JsonConverter(typeof(RoundingJsonConverter), 2)]
        public decimal? HolidayFundCF { get; set; }
        /// <summary>
        /// Gets or Sets HolidayFundPaid
        /// </summary>
        [DataMember(Name="holidayFundPaid", EmitDefaultValue=false)]
        public decimal? HolidayFundPaid { get; set; }
        /// <summary>
        /// Gets or Sets HolidayPay
        /// </summary>
        [DataMember(Name="holidayPay", EmitDefaultValue=false)]
        public decimal? HolidayPay { get; set; }
        /// <summary>
        /// Gets or Sets HolidayRemainingTD
        /// </summary>
        [DataMember(Name="holidayRemainingTD", EmitDefaultValue=false)]
        public decimal? HolidayRemainingTD { get; set; }
        /// <summary>
        /// Gets or Sets HolidayTakenTD
        /// </summary>
        [DataMember(Name="holidayTakenTD", EmitDefaultValue=false)]
        public decimal? HolidayTakenTD { get; set; }
        /// <summary>
        /// Gets or Sets Loans
        /// </summary>
        [DataMember(Name="loans", EmitDefaultValue=false)]
        public List<Loan> Loans { get; set; }
        /// <summary>
        /// Gets or Sets NationalInsurance
        /// </summary>
        [DataMember(Name="nationalInsurance", EmitDefaultValue=false)]
        public decimal? NationalInsurance { get; set; }
        /// <summary>
        /// Gets or Sets NiNumber
        /// </summary>
        [DataMember(Name="niNumber", EmitDefaultValue=false)]
        public string NiNumber { get; set; }
        /// <summary>
        /// Gets or Sets Payments
        /// </summary>
        [DataMember(Name="payments", EmitDefaultValue=false)]
        public List<Payment> Payments { get; set; }
        /// <summary>
        /// Gets or Sets Pension
        /// </summary>
        [DataMember(Name="pension", EmitDefaultValue=false)]
        public decimal? Pension { get; set; }
        /// <summary>
        /// Gets or Sets PensionInc
        /// </summary>
        [DataMember(Name="pensionInc", EmitDefaultValue=false)]
        public decimal? PensionInc { get; set; }
        /// <summary>
        /// Gets or Sets PensionIncTD
        /// </summary>
        [DataMember(Name="pensionIncTD", EmitDefaultValue=false)]
        public decimal? PensionIncTD { get; set; }
        /// <summary>
        /// Gets or Sets Postcode
        /// </summary>
        [DataMember(Name="postcode", EmitDefaultValue=false)]
        public string Postcode { get; set; }
        /// <summary>
        /// Gets or Sets PostgradLoan
        /// </summary>
        [DataMember(Name="postgradLoan", EmitDefaultValue=false)]
        public decimal? PostgradLoan { get; set; }
        /// <summary>
        /// Gets or Sets Pp
        /// </summary>
        [DataMember(Name="pp", EmitDefaultValue=false)]
        public decimal? Pp { get; set; }
        /// <summary>
        /// The date the pay was processed
        /// </summary>
        /// <value>The date the pay was processed</value>
        [DataMember(Name="processDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(DateTimeJsonConverter))]
        public DateTime? ProcessDate { get; set; }
        /// <summary>
        /// Gets or Sets ProcessPeriod
        /// </summary>
        [DataMember(Name="processPeriod", EmitDefaultValue=false)]
        public int? ProcessPeriod { get; set; }
        /// <summary>
        /// Gets or Sets PublishedDate
        /// </summary>
        [DataMember(Name="publishedDate", EmitDefaultValue=false)]
        [JsonConverter(typeof(DateTimeJsonConverter))]
        public DateTime? PublishedDate { get; set; }
        /// <summary>
        /// Gets or Sets Ref
        /// </summary>
        [DataMember(Name="ref", EmitDefaultValue=false)]
        public string Ref { get; set; }
        /// <summary>
        /// Gets or Sets RndNetPay
        /// </summary>
        [DataMember(Name="rndNetPay", EmitDefaultValue=false)]
        public decimal? RndNetPay { get; set; }
        /// <summary>
        /// Gets or Sets RoundingCF
        /// </summary>
        [DataMember(Name="roundingCF", EmitDefaultValue=false)]
        public decimal? RoundingCF { get; set; }
        /// <summary>
        /// Gets or Sets SalarySacrificeAmount
        /// </summary>
        [DataMember(Name="salarySacrificeAmount", EmitDefaultValue=false)]
        public decimal? SalarySacrificeAmount { get; set; }
        /// <summary>
        /// Gets or Sets Sap
        /// </summary>
        [DataMember(Name="sap", EmitDefaultValue=false)]
        public decimal? Sap { get; set; }
        /// <summary>
        /// Gets or Sets Smp
        /// </summary>
        [DataMember(Name="smp", EmitDefaultValue=false)]
        public decimal? Smp { get; set; }
        /// <summary>
        /// Gets or Sets Spbp
        /// </summary>
        [DataMember(Name="spbp", EmitDefaultValue=false)]
        public decimal? Spbp { get; set; }
        /// <summary>
        /// Gets or Sets Spp
        /// </summary>
        [DataMember(Name="spp", EmitDefaultValue=false)]
        public decimal? Spp { get; set; }
        /// <summary>
        /// Gets or Sets Ssp
        /// </summary>
        [DataMember(Name="ssp", EmitDefaultValue=false)]
        public decimal? Ssp { get; set; }
        /// <summary>
        /// Gets or Sets StudentLoan
        /// </summary>
        [DataMember(Name="studentLoan", EmitDefaultValue=false)]
        public decimal? StudentLoan { get; set; }
        /// <summary>
        /// Gets or Sets Surname
        /// </summary>
        [DataMember(Name="surname", EmitDefaultValue=false)]
        public string Surname { get; set; }
        /// <summary>
        /// Gets or Sets TaxCode
        /// </summary>
        [DataMember(Name="taxCode", EmitDefaultValue=false)]
        public string TaxCode { get; set; }
        /// <summary>
        /// Gets or Sets TaxPaid
        /// </summary>
        [DataMember(Name="taxPaid", EmitDefaultValue=false)]
        public decimal? TaxPaid { get; set; }
        /// <summary>
        /// Gets or Sets TaxPaidTD
        /// </summary>
        [DataMember(Name="taxPaidTD", EmitDefaultValue=false)]
        public decimal? TaxPaidTD { get; set; }
        /// <summary>
        /// Gets or Sets TotalAttachmentCosts
        /// </summary>
        [DataMember(Name="totalAttachmentCosts", EmitDefaultValue=false)]
        public decimal? TotalAttachmentCosts { get; set; }
        /// <summary>
        /// Gets or Sets TotalGross
        /// </summary>
        [DataMember(Name="totalGross", EmitDefaultValue=false)]
        public decimal? TotalGross { get; set; }
        /// <summary>
        /// Gets or Sets TotalGrossTD
        /// </summary>
        [DataMember(Name="totalGrossTD", EmitDefaultValue=false)]
        public decimal? TotalGrossTD { get; set; }
        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line debug text with one "  Name: value" line per property inside
            // "class Payslip { ... }". StringBuilder.Append(object) adds nothing for null, so an
            // unset field prints as "  Id: " with an empty value. Nothing is escaped, so a value
            // containing a line break splits its line.
            var sb = new StringBuilder();
            sb.Append("class Payslip {\n");
            sb.Append("  Id: ").Append(Id).Append("\n");
            // The employment reference prints through LowerCaseString's own ToString.
            sb.Append("  EmploymentId: ").Append(EmploymentId).Append("\n");
            // Decimal values print with the current culture's ToString, so 1234.5 can appear as
            // "1234,5" under a culture that uses a comma as the decimal separator. This text is
            // therefore not meant to be parsed back.
            sb.Append("  NITD: ").Append(NITD).Append("\n");
            sb.Append("  AddressLine1: ").Append(AddressLine1).Append("\n");
            sb.Append("  AddressLine2: ").Append(AddressLine2).Append("\n");
            sb.Append("  AddressLine3: ").Append(AddressLine3).Append("\n");
            sb.Append("  AddressLine4: ").Append(AddressLine4).Append("\n");
            sb.Append("  AddressLine5: ").Append(AddressLine5).Append("\n");
            sb.Append("  AdminFee: ").Append(AdminFee).Append("\n");
            sb.Append("  Apc: ").Append(Apc).Append("\n");
            // List<T> does not override ToString, so this line shows the list's type name, such as
            // System.Collections.Generic.List`1[ESSClient.Model.Attachment], not its items. The
            // same applies to Deductions, Loans and Payments.
            sb.Append("  Attachments: ").Append(Attachments).Append("\n");
            sb.Append("  Avc: ").Append(Avc).Append("\n");
            sb.Append("  Comment: ").Append(Comment).Append("\n");
            sb.Append("  Deductions: ").Append(Deductions).Append("\n");
            sb.Append("  Department: ").Append(Department).Append("\n");
            sb.Append("  EarningsForNI: ").Append(EarningsForNI).Append("\n");
            sb.Append("  EarningsForNITD: ").Append(EarningsForNITD).Append("\n");
            sb.Append("  EmployeeAPCTD: ").Append(EmployeeAPCTD).Append("\n");
            sb.Append("  EmployerAPCTD: ").Append(EmployerAPCTD).Append("\n");
            sb.Append("  EmployerNI: ").Append(EmployerNI).Append("\n");
            sb.Append("  EmployerNITD: ").Append(EmployerNITD).Append("\n");
            sb.Append("  EmployerPensionInc: ").Append(EmployerPensionInc).Append("\n");
            sb.Append("  EmployerPensionTD: ").Append(EmployerPensionTD).Append("\n");
            // The personal fields print exactly as stored, including names, NI number and address
            // lines, so whatever stores this text stores those values with it.
            sb.Append("  Forename: ").Append(Forename).Append("\n");
            sb.Append("  GrossForTax: ").Append(GrossForTax).Append("\n");
            sb.Append("  GrossForTaxTD: ").Append(GrossForTaxTD).Append("\n");
            sb.Append("  HolidayFundAccrued: ").Append(HolidayFundAccrued).Append("\n");
            sb.Append("  HolidayFundCF: ").Append(HolidayFundCF).Append("\n");
            sb.Append("  HolidayFundPaid: ").Append(HolidayFundPaid).Append("\n");
            sb.Append("  HolidayPay: ").Append(HolidayPay).Append("\n");
            sb.Append("  HolidayRemainingTD: ").Append(HolidayRemainingTD).Append("\n");
            sb.Append("  HolidayTakenTD: ").Append(HolidayTakenTD).Append("\n");
            sb.Append("  Loans: ").Append(Loans).Append("\n");
            sb.Append("  NationalInsurance: ").Append(NationalInsurance).Append("\n");
            sb.Append("  NiNumber: ").Append(NiNumber).Append("\n");
            // Append calls Enum.ToString here, so the C# member name appears, for example
            // CREDITTRANSFER, and not the "CREDIT_TRANSFER" text that ToJson writes. A null method
            // prints as nothing.
            sb.Append("  PaymentMethod: ").Append(PaymentMethod).Append("\n");
            sb.Append("  PaymentPeriod: ").Append(PaymentPeriod).Append("\n");
            sb.Append("  Payments: ").Append(Payments).Append("\n");
            sb.Append("  Pension: ").Append(Pension).Append("\n");
            sb.Append("  PensionInc: ").Append(PensionInc).Append("\n");
            sb.Append("  PensionIncTD: ").Append(PensionIncTD).Append("\n");
            sb.Append("  Postcode: ").Append(Postcode).Append("\n");
            sb.Append("  PostgradLoan: ").Append(PostgradLoan).Append("\n");
            sb.Append("  Pp: ").Append(Pp).Append("\n");
            // The date prints through DateTime.ToString in the current culture, not in the format
            // DateTimeJsonConverter uses, so this text can differ from the JSON value for the same
            // date.
            sb.Append("  ProcessDate: ").Append(ProcessDate).Append("\n");
            sb.Append("  ProcessPeriod: ").Append(ProcessPeriod).Append("\n");
            sb.Append("  PublishedDate: ").Append(PublishedDate).Append("\n");
            sb.Append("  Ref: ").Append(Ref).Append("\n");
            sb.Append("  RndNetPay: ").Append(RndNetPay).Append("\n");
            sb.Append("  RoundingCF: ").Append(RoundingCF).Append("\n");
            sb.Append("  SalarySacrificeAmount: ").Append(SalarySacrificeAmount).Append("\n");
            sb.Append("  Sap: ").Append(Sap).Append("\n");
            sb.Append("  Smp: ").Append(Smp).Append("\n");
            sb.Append("  Spbp: ").Append(Spbp).Append("\n");
            sb.Append("  Spp: ").Append(Spp).Append("\n");
            sb.Append("  Ssp: ").Append(Ssp).Append("\n");
            // A Status left at 0 prints as the digit 0, because that value has no member name.
            // PENDING and PUBLISHED print as their names.
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  StudentLoan: ").Append(StudentLoan).Append("\n");
            sb.Append("  Surname: ").Append(Surname).Append("\n");
            sb.Append("  TaxCode: ").Append(TaxCode).Append("\n");
            sb.Append("  TaxPaid: ").Append(TaxPaid).Append("\n");
            sb.Append("  TaxPaidTD: ").Append(TaxPaidTD).Append("\n");
            sb.Append("  TotalAttachmentCosts: ").Append(TotalAttachmentCosts).Append("\n");
            sb.Append("  TotalGross: ").Append(TotalGross).Append("\n");
            sb.Append("  TotalGrossTD: ").Append(TotalGrossTD).Append("\n");
            // The closing brace is followed by a newline, so the returned string ends with "}\n".
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Json.NET's default settings plus indentation, so the DataMember
            // names and the converters set on the class and properties are applied. Null members
            // and a Status of 0 are omitted, per EmitDefaultValue=false. The method is virtual, so
            // a derived class can supply its own output.
            return JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or for an object that is not a Payslip.
            // The typed overload then returns false for that null. An instance of a class derived
            // from Payslip passes the cast and is compared field by field.
            return this.Equals(input as Payslip);
        }

        /// <summary>
        /// Returns true if Payslip instances are equal
        /// </summary>
        /// <param name="input">Instance of Payslip to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(Payslip input)
        {
            // A null argument makes the comparison false at once; without this test, reading
            // input.Id below would throw NullReferenceException.
            if (input == null)
                return false;

            // Every property must match, and && stops at the first mismatch. For scalars, ==
            // handles two nulls and equal values, and Equals runs only on a non-null left side.
            // decimal? comparison is by value, so 1.0m equals 1.00m, but null does not equal 0.
            // Strings compare ordinally and case-sensitively. Lists match when they are the same
            // reference, or both are non-null and SequenceEqual finds equal items in the same
            // order; [a, b] differs from [b, a], and null differs from an empty list. Status,
            // being non-nullable, is compared directly.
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
                    this.NITD == input.NITD ||
                    (this.NITD != null &&
                    this.NITD.Equals(input.NITD))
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
                    this.AdminFee == input.AdminFee ||
                    (this.AdminFee != null &&
                    this.AdminFee.Equals(input.AdminFee))
                ) && 
                (
                    this.Apc == input.Apc ||
                    (this.Apc != null &&
                    this.Apc.Equals(input.Apc))
                ) && 
                (
                    this.Attachments == input.Attachments ||
                    this.Attachments != null &&
                    input.Attachments != null &&
                    this.Attachments.SequenceEqual(input.Attachments)
                ) && 
                (
                    this.Avc == input.Avc ||
                    (this.Avc != null &&
                    this.Avc.Equals(input.Avc))
                ) && 
                (
                    this.Comment == input.Comment ||
                    (this.Comment != null &&
                    this.Comment.Equals(input.Comment))
                ) && 
                (
                    this.Deductions == input.Deductions ||
                    this.Deductions != null &&
                    input.Deductions != null &&
                    this.Deductions.SequenceEqual(input.Deductions)
                ) && 
                (
                    this.Department == input.Department ||
                    (this.Department != null &&
                    this.Department.Equals(input.Department))
                ) && 
                (
                    this.EarningsForNI == input.EarningsForNI ||
                    (this.EarningsForNI != null &&
                    this.EarningsForNI.Equals(input.EarningsForNI))
                ) && 
                (
                    this.EarningsForNITD == input.EarningsForNITD ||
                    (this.EarningsForNITD != null &&
                    this.EarningsForNITD.Equals(input.EarningsForNITD))
                ) && 
                (
                    this.EmployeeAPCTD == input.EmployeeAPCTD ||
                    (this.EmployeeAPCTD != null &&
                    this.EmployeeAPCTD.Equals(input.EmployeeAPCTD))
                ) && 
                (
                    this.EmployerAPCTD == input.EmployerAPCTD ||
                    (this.EmployerAPCTD != null &&
                    this.EmployerAPCTD.Equals(input.EmployerAPCTD))
                ) && 
                (
                    this.EmployerNI == input.EmployerNI ||
                    (this.EmployerNI != null &&
                    this.EmployerNI.Equals(input.EmployerNI))
                ) && 
                (
                    this.EmployerNITD == input.EmployerNITD ||
                    (this.EmployerNITD != null &&
                    this.EmployerNITD.Equals(input.EmployerNITD))
                ) && 
                (
                    this.EmployerPensionInc == input.EmployerPensionInc ||
                    (this.EmployerPensionInc != null &&
                    this.EmployerPensionInc.Equals(input.EmployerPensionInc))
                ) && 
                (
                    this.EmployerPensionTD == input.EmployerPensionTD ||
                    (this.EmployerPensionTD != null &&
                    this.EmployerPensionTD.Equals(input.EmployerPensionTD))
                ) && 
                (
                    this.Forename == input.Forename ||
                    (this.Forename != null &&
                    this.Forename.Equals(input.Forename))
                ) && 
                (
                    this.GrossForTax == input.GrossForTax ||
                    (this.GrossForTax != null &&
                    this.GrossForTax.Equals(input.GrossForTax))
                ) && 
                (
                    this.GrossForTaxTD == input.GrossForTaxTD ||
                    (this.GrossForTaxTD != null &&
                    this.GrossForTaxTD.Equals(input.GrossForTaxTD))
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
                    this.HolidayRemainingTD == input.HolidayRemainingTD ||
                    (this.HolidayRemainingTD != null &&
                    this.HolidayRemainingTD.Equals(input.HolidayRemainingTD))
                ) && 
                (
                    this.HolidayTakenTD == input.HolidayTakenTD ||
                    (this.HolidayTakenTD != null &&
                    this.HolidayTakenTD.Equals(input.HolidayTakenTD))
                ) && 
                (
                    this.Loans == input.Loans ||
                    this.Loans != null &&
                    input.Loans != null &&
                    this.Loans.SequenceEqual(input.Loans)
                ) && 
                (
                    this.NationalInsurance == input.NationalInsurance ||
                    (this.NationalInsurance != null &&
                    this.NationalInsurance.Equals(input.NationalInsurance))
                ) && 
                (
                    this.NiNumber == input.NiNumber ||
                    (this.NiNumber != null &&
                    this.NiNumber.Equals(input.NiNumber))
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
                    this.Payments == input.Payments ||
                    this.Payments != null &&
                    input.Payments != null &&
                    this.Payments.SequenceEqual(input.Payments)
                ) && 
                (
                    this.Pension == input.Pension ||
                    (this.Pension != null &&
                    this.Pension.Equals(input.Pension))
                ) && 
                (
                    this.PensionInc == input.PensionInc ||
                    (this.PensionInc != null &&
                    this.PensionInc.Equals(input.PensionInc))
                ) && 
                (
                    this.PensionIncTD == input.PensionIncTD ||
                    (this.PensionIncTD != null &&
                    this.PensionIncTD.Equals(input.PensionIncTD))
                ) && 
                (
                    this.Postcode == input.Postcode ||
                    (this.Postcode != null &&
                    this.Postcode.Equals(input.Postcode))
                ) && 
                (
                    this.PostgradLoan == input.PostgradLoan ||
                    (this.PostgradLoan != null &&
                    this.PostgradLoan.Equals(input.PostgradLoan))
                ) && 
                (
                    this.Pp == input.Pp ||
                    (this.Pp != null &&
                    this.Pp.Equals(input.Pp))
                ) && 
                (
                    this.ProcessDate == input.ProcessDate ||
                    (this.ProcessDate != null &&
                    this.ProcessDate.Equals(input.ProcessDate))
                ) && 
                (
                    this.ProcessPeriod == input.ProcessPeriod ||
                    (this.ProcessPeriod != null &&
                    this.ProcessPeriod.Equals(input.ProcessPeriod))
                ) && 
                (
                    this.PublishedDate == input.PublishedDate ||
                    (this.PublishedDate != null &&
                    this.PublishedDate.Equals(input.PublishedDate))
                ) && 
                (
                    this.Ref == input.Ref ||
                    (this.Ref != null &&
                    this.Ref.Equals(input.Ref))
                ) && 
                (
                    this.RndNetPay == input.RndNetPay ||
                    (this.RndNetPay != null &&
                    this.RndNetPay.Equals(input.RndNetPay))
                ) && 
                (
                    this.RoundingCF == input.RoundingCF ||
                    (this.RoundingCF != null &&
                    this.RoundingCF.Equals(input.RoundingCF))
                ) && 
                (
                    this.SalarySacrificeAmount == input.SalarySacrificeAmount ||
                    (this.SalarySacrificeAmount != null &&
                    this.SalarySacrificeAmount.Equals(input.SalarySacrificeAmount))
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
                    this.Spbp == input.Spbp ||
                    (this.Spbp != null &&
                    this.Spbp.Equals(input.Spbp))
                ) && 
                (
                    this.Spp == input.Spp ||
                    (this.Spp != null &&
                    this.Spp.Equals(input.Spp))
                ) && 
                (
                    this.Ssp == input.Ssp ||
                    (this.Ssp != null &&
                    this.Ssp.Equals(input.Ssp))
                ) && 
                (
                    this.Status == input.Status ||
                    (this.Status.Equals(input.Status))
                ) && 
                (
                    this.StudentLoan == input.StudentLoan ||
                    (this.StudentLoan != null &&
                    this.StudentLoan.Equals(input.StudentLoan))
                ) && 
                (
                    this.Surname == input.Surname ||
                    (this.Surname != null &&
                    this.Surname.Equals(input.Surname))
                ) && 
                (
                    this.TaxCode == input.TaxCode ||
                    (this.TaxCode != null &&
                    this.TaxCode.Equals(input.TaxCode))
                ) && 
                (
                    this.TaxPaid == input.TaxPaid ||
                    (this.TaxPaid != null &&
                    this.TaxPaid.Equals(input.TaxPaid))
                ) && 
                (
                    this.TaxPaidTD == input.TaxPaidTD ||
                    (this.TaxPaidTD != null &&
                    this.TaxPaidTD.Equals(input.TaxPaidTD))
                ) && 
                (
                    this.TotalAttachmentCosts == input.TotalAttachmentCosts ||
                    (this.TotalAttachmentCosts != null &&
                    this.TotalAttachmentCosts.Equals(input.TotalAttachmentCosts))
                ) && 
                (
                    this.TotalGross == input.TotalGross ||
                    (this.TotalGross != null &&
                    this.TotalGross.Equals(input.TotalGross))
                ) && 
                (
                    this.TotalGrossTD == input.TotalGrossTD ||
                    (this.TotalGrossTD != null &&
                    this.TotalGrossTD.Equals(input.TotalGrossTD))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // The unchecked block lets the repeated multiply-and-add wrap around on int overflow
            // instead of throwing OverflowException, even in a build that turns on checked
            // arithmetic. The lambdas passed to Aggregate sit inside the block, so they run
            // unchecked too.
            unchecked // Overflow is fine, just wrap
            {
                // Each contributing property updates the running value as hashCode = hashCode * 59
                // + propertyHash, starting from 41. For example, if Id's hash were 7, the value
                // after Id would be 41 * 59 + 7 = 2426. The next non-null property then multiplies
                // 2426 by 59 before adding its own hash.
                int hashCode = 41;
                // A null property is skipped rather than adding 0, so it leaves the running value
                // untouched. Equals treats two nulls as matching, so equal payslips still skip the
                // same properties and reach the same result.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                // The employment reference contributes through LowerCaseString's GetHashCode.
                // Equal payslips get equal hashes here as long as that type's GetHashCode agrees
                // with its Equals.
                if (this.EmploymentId != null)
                    hashCode = hashCode * 59 + this.EmploymentId.GetHashCode();
                // decimal.GetHashCode gives equal values equal hashes regardless of scale, so 1.0m
                // and 1.00m, which Equals treats as the same, hash alike.
                if (this.NITD != null)
                    hashCode = hashCode * 59 + this.NITD.GetHashCode();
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
                if (this.AdminFee != null)
                    hashCode = hashCode * 59 + this.AdminFee.GetHashCode();
                if (this.Apc != null)
                    hashCode = hashCode * 59 + this.Apc.GetHashCode();
                // Each list is folded the same way from its own seed of 41 and then mixed into the
                // outer value. For items hashing to 3 and 5: 41 * 59 + 3 = 2422, then 2422 * 59 +
                // 5 = 142903. An empty list contributes 41, while a null list contributes nothing,
                // matching Equals keeping them apart. EqualityComparer.Default returns 0 for a
                // null item instead of throwing.
                if (this.Attachments != null)
                    hashCode = hashCode * 59 + this.Attachments.Aggregate(41, (h, a) => h * 59 + EqualityComparer<Attachment>.Default.GetHashCode(a));
                if (this.Avc != null)
                    hashCode = hashCode * 59 + this.Avc.GetHashCode();
                if (this.Comment != null)
                    hashCode = hashCode * 59 + this.Comment.GetHashCode();
                // Deductions uses the same ordered fold as attachments, so reordering the same
                // deductions changes the hash, just as it makes Equals return false.
                if (this.Deductions != null)
                    hashCode = hashCode * 59 + this.Deductions.Aggregate(41, (h, d) => h * 59 + EqualityComparer<Deduction>.Default.GetHashCode(d));
                if (this.Department != null)
                    hashCode = hashCode * 59 + this.Department.GetHashCode();
                if (this.EarningsForNI != null)
                    hashCode = hashCode * 59 + this.EarningsForNI.GetHashCode();
                if (this.EarningsForNITD != null)
                    hashCode = hashCode * 59 + this.EarningsForNITD.GetHashCode();
                if (this.EmployeeAPCTD != null)
                    hashCode = hashCode * 59 + this.EmployeeAPCTD.GetHashCode();
                if (this.EmployerAPCTD != null)
                    hashCode = hashCode * 59 + this.EmployerAPCTD.GetHashCode();
                if (this.EmployerNI != null)
                    hashCode = hashCode * 59 + this.EmployerNI.GetHashCode();
                if (this.EmployerNITD != null)
                    hashCode = hashCode * 59 + this.EmployerNITD.GetHashCode();
                if (this.EmployerPensionInc != null)
                    hashCode = hashCode * 59 + this.EmployerPensionInc.GetHashCode();
                if (this.EmployerPensionTD != null)
                    hashCode = hashCode * 59 + this.EmployerPensionTD.GetHashCode();
                // On .NET Core and later, string hash codes are randomized per process. This
                // result can differ between runs of the program for identical data, so it suits
                // in-memory lookups but should not be stored or compared across processes.
                if (this.Forename != null)
                    hashCode = hashCode * 59 + this.Forename.GetHashCode();
                if (this.GrossForTax != null)
                    hashCode = hashCode * 59 + this.GrossForTax.GetHashCode();
                if (this.GrossForTaxTD != null)
                    hashCode = hashCode * 59 + this.GrossForTaxTD.GetHashCode();
                if (this.HolidayFundAccrued != null)
                    hashCode = hashCode * 59 + this.HolidayFundAccrued.GetHashCode();
                if (this.HolidayFundCF != null)
                    hashCode = hashCode * 59 + this.HolidayFundCF.GetHashCode();
                if (this.HolidayFundPaid != null)
                    hashCode = hashCode * 59 + this.HolidayFundPaid.GetHashCode();
                if (this.HolidayPay != null)
                    hashCode = hashCode * 59 + this.HolidayPay.GetHashCode();
                if (this.HolidayRemainingTD != null)
                    hashCode = hashCode * 59 + this.HolidayRemainingTD.GetHashCode();
                if (this.HolidayTakenTD != null)
                    hashCode = hashCode * 59 + this.HolidayTakenTD.GetHashCode();
                // Loans is folded like the other lists. Items of Loan type contribute through
                // their own GetHashCode, reached via EqualityComparer.Default.
                if (this.Loans != null)
                    hashCode = hashCode * 59 + this.Loans.Aggregate(41, (h, l) => h * 59 + EqualityComparer<Loan>.Default.GetHashCode(l));
                if (this.NationalInsurance != null)
                    hashCode = hashCode * 59 + this.NationalInsurance.GetHashCode();
                if (this.NiNumber != null)
                    hashCode = hashCode * 59 + this.NiNumber.GetHashCode();
                // For a nullable enum with a value, the hash is taken from the underlying enum
                // value. A null method is skipped by the test above.
                if (this.PaymentMethod != null)
                    hashCode = hashCode * 59 + this.PaymentMethod.GetHashCode();
                if (this.PaymentPeriod != null)
                    hashCode = hashCode * 59 + this.PaymentPeriod.GetHashCode();
                // Payments is folded with the same seed and factor as the other lists, and the
                // order of its items matters.
                if (this.Payments != null)
                    hashCode = hashCode * 59 + this.Payments.Aggregate(41, (h, p) => h * 59 + EqualityComparer<Payment>.Default.GetHashCode(p));
                if (this.Pension != null)
                    hashCode = hashCode * 59 + this.Pension.GetHashCode();
                if (this.PensionInc != null)
                    hashCode = hashCode * 59 + this.PensionInc.GetHashCode();
                if (this.PensionIncTD != null)
                    hashCode = hashCode * 59 + this.PensionIncTD.GetHashCode();
                if (this.Postcode != null)
                    hashCode = hashCode * 59 + this.Postcode.GetHashCode();
                if (this.PostgradLoan != null)
                    hashCode = hashCode * 59 + this.PostgradLoan.GetHashCode();
                if (this.Pp != null)
                    hashCode = hashCode * 59 + this.Pp.GetHashCode();
                // The process date hashes from the DateTime value it holds. Since the constructor
                // requires it, this term is present for any instance that has not had ProcessDate
                // set back to null.
                if (this.ProcessDate != null)
                    hashCode = hashCode * 59 + this.ProcessDate.GetHashCode();
                if (this.ProcessPeriod != null)
                    hashCode = hashCode * 59 + this.ProcessPeriod.GetHashCode();
                if (this.PublishedDate != null)
                    hashCode = hashCode * 59 + this.PublishedDate.GetHashCode();
                if (this.Ref != null)
                    hashCode = hashCode * 59 + this.Ref.GetHashCode();
                if (this.RndNetPay != null)
                    hashCode = hashCode * 59 + this.RndNetPay.GetHashCode();
                if (this.RoundingCF != null)
                    hashCode = hashCode * 59 + this.RoundingCF.GetHashCode();
                if (this.SalarySacrificeAmount != null)
                    hashCode = hashCode * 59 + this.SalarySacrificeAmount.GetHashCode();
                if (this.Sap != null)
                    hashCode = hashCode * 59 + this.Sap.GetHashCode();
                if (this.Smp != null)
                    hashCode = hashCode * 59 + this.Smp.GetHashCode();
                if (this.Spbp != null)
                    hashCode = hashCode * 59 + this.Spbp.GetHashCode();
                if (this.Spp != null)
                    hashCode = hashCode * 59 + this.Spp.GetHashCode();
                if (this.Ssp != null)
                    hashCode = hashCode * 59 + this.Ssp.GetHashCode();
                // Status is non-nullable, so it always takes part with no null test. A Status of 0
                // adds 0, which still multiplies the running value by 59. For example, 2426
                // becomes 143134 at this step, while PUBLISHED (2) would give 143136.
                hashCode = hashCode * 59 + this.Status.GetHashCode();
                if (this.StudentLoan != null)
                    hashCode = hashCode * 59 + this.StudentLoan.GetHashCode();
                if (this.Surname != null)
                    hashCode = hashCode * 59 + this.Surname.GetHashCode();
                if (this.TaxCode != null)
                    hashCode = hashCode * 59 + this.TaxCode.GetHashCode();
                if (this.TaxPaid != null)
                    hashCode = hashCode * 59 + this.TaxPaid.GetHashCode();
                if (this.TaxPaidTD != null)
                    hashCode = hashCode * 59 + this.TaxPaidTD.GetHashCode();
                if (this.TotalAttachmentCosts != null)
                    hashCode = hashCode * 59 + this.TotalAttachmentCosts.GetHashCode();
                if (this.TotalGross != null)
                    hashCode = hashCode * 59 + this.TotalGross.GetHashCode();
                if (this.TotalGrossTD != null)
                    hashCode = hashCode * 59 + this.TotalGrossTD.GetHashCode();
                // Every property feeding this value has a public setter. A payslip changed after
                // being added to a HashSet or used as a Dictionary key is then looked up under its
                // new hash, so it is no longer found where it was stored.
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
            // Validation yields an empty sequence, so DataAnnotations validation reports no errors
            // from this method. The only required-value checks are the null tests in the
            // constructor. Because this is an explicit interface implementation, it can be called
            // only through IValidatableObject, for example by Validator.
            yield break;
        }
    }
}
