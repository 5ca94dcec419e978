/*
 * Holds one P60 creation request: employer and employment addresses, the employee's name, pay and
 * tax figures for the current employment, previous employments and the whole year, leave amounts,
 * loan deductions, a list of NIContributions entries and a publication status. The constructor is
 * the only place required values are enforced. It checks them one at a time and throws
 * InvalidDataException on the first null, so an instance built through it starts with those fields
 * set, though the public setters can clear them later. After construction, ToJson turns the object
 * into JSON through the Newtonsoft attributes on its properties, and ToString renders it for logs.
 * Equals and GetHashCode walk the properties in the same fixed order so that instances can be
 * compared by value and used in hashed collections.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using ESSClient.Helpers;
namespace ESSClient.Model
{
    /// <summary>
    /// Each property's DataMember name is its JSON key. EmitDefaultValue=false makes Json.NET leave
    /// out any property that holds null or its type's default value. The nested StatusEnum is
    /// written as its EnumMember text, PENDING or PUBLISHED, through StringEnumConverter. Its
    /// members start at 1, so a Status left at default holds 0, which is not a named member and,
    /// being the default, is left out of the JSON. EmploymentId alone goes through
    /// LowerCaseStringJsonConverter. IEquatable gives typed value equality, and IValidatableObject
    /// lets DataAnnotations validation call Validate.
    /// </summary>
    [DataContract]
    public class CreateP60Request :  IEquatable<CreateP60Request>, IValidatableObject
    { 

        ////<summary>
        /// Gets or Sets Status
        ///</summary>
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

        ///<summary>
        /// Gets or Sets Status
        ///</summary>
        [DataMember(Name="status", EmitDefaultValue=false)]
        public CreateP60Request.StatusEnum Status { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="CreateP60Request" /> class.
        /// </summary>
        /// <param name="id">id (required).</param>
        /// <param name="adoption">adoption (required).</param>
        /// <param name="bereavement">bereavement (required).</param>
        /// <param name="neonatal">neonatal.</param>
        /// <param name="companyCountry">companyCountry.</param>
        /// <param name="companyLine1">companyLine1 (required).</param>
        /// <param name="companyLine2">companyLine2.</param>
        /// <param name="companyLine3">companyLine3.</param>
        /// <param name="companyLine4">companyLine4.</param>
        /// <param name="companyLine5">companyLine5.</param>
        /// <param name="companyName">companyName (required).</param>
        /// <param name="companyPAYE">companyPAYE (required).</param>
        /// <param name="companyPostcode">companyPostcode.</param>
        /// <param name="currentEmploymentPay">currentEmploymentPay (required).</param>
        /// <param name="currentEmploymentTaxDeducted">currentEmploymentTaxDeducted (required).</param>
        /// <param name="employeeForenames">employeeForenames (required).</param>
        /// <param name="employeeSurname">employeeSurname (required).</param>
        /// <param name="employmentCountry">employmentCountry.</param>
        /// <param name="employmentId">Unique value for this payroll run (required).</param>
        /// <param name="employmentLine1">employmentLine1.</param>
        /// <param name="employmentLine2">employmentLine2.</param>
        /// <param name="employmentLine3">employmentLine3.</param>
        /// <param name="employmentLine4">employmentLine4.</param>
        /// <param name="employmentLine5">employmentLine5.</param>
        /// <param name="employmentPAYE">employmentPAYE (required).</param>
        /// <param name="employmentPostcode">employmentPostcode.</param>
        /// <param name="finalTaxCode">finalTaxCode (required).</param>
        /// <param name="maternity">maternity (required).</param>
        /// <param name="niContributions">niContributions (required).</param>
        /// <param name="niNumber">niNumber.</param>
        /// <param name="paternity">paternity (required).</param>
        /// <param name="payrollNumber">payrollNumber.</param>
        /// <param name="postgradLoanDeductions">postgradLoanDeductions (required).</param>
        /// <param name="previousEmploymentPay">previousEmploymentPay (required).</param>
        /// <param name="previousEmploymentTaxDeducted">previousEmploymentTaxDeducted (required).</param>
        /// <param name="publishedOn">publishedOn.</param>
        /// <param name="sharedParental">sharedParental (required).</param>
        /// <param name="status">status.</param>
        /// <param name="studentLoanDeductions">studentLoanDeductions (required).</param>
        /// <param name="taxYearId">taxYearId (required).</param>
        /// <param name="totalForYearEmploymentPay">totalForYearEmploymentPay (required).</param>
        /// <param name="totalForYearEmploymentTaxDeducted">totalForYearEmploymentTaxDeducted (required).</param>
        public CreateP60Request(string id = default(string), decimal? adoption = default(decimal?), decimal? bereavement = default(decimal?), decimal? neonatal = default(decimal?), string companyCountry = default(string), string companyLine1 = default(string), string companyLine2 = default(string), string companyLine3 = default(string), string companyLine4 = default(string), string companyLine5 = default(string), string companyName = default(string), string companyPAYE = default(string), string companyPostcode = default(string), decimal? currentEmploymentPay = default(decimal?), decimal? currentEmploymentTaxDeducted = default(decimal?), string employeeForenames = default(string), string employeeSurname = default(string), string employmentCountry = default(string), LowerCaseString employmentId = default(LowerCaseString), string employmentLine1 = default(string), string employmentLine2 = default(string), string employmentLine3 = default(string), string employmentLine4 = default(string), string employmentLine5 = default(string), string employmentPAYE = default(string), string employmentPostcode = default(string), string finalTaxCode = default(string), decimal? maternity = default(decimal?), List<NIContributions> niContributions = default(List<NIContributions>), string niNumber = default(string), decimal? paternity = default(decimal?), string payrollNumber = default(string), int? postgradLoanDeductions = default(int?), decimal? previousEmploymentPay = default(decimal?), decimal? previousEmploymentTaxDeducted = default(decimal?), string publishedOn = default(string), decimal? sharedParental = default(decimal?), CreateP60Request.StatusEnum status = default(CreateP60Request.StatusEnum), int? studentLoanDeductions = default(int?), string taxYearId = default(string), decimal? totalForYearEmploymentPay = default(decimal?), decimal? totalForYearEmploymentTaxDeducted = default(decimal?))
        {
            // to ensure "id" is required (not null)
            if (id == null)
            {
                // The checks run in a fixed order, starting with id, and the first null argument
                // throws. The message therefore names only that one argument even when several are
                // missing. Every parameter defaults to null, so new CreateP60Request() with no
                // arguments fails here on id.
                throw new InvalidDataException("id is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                // Only null is rejected: an empty or whitespace id is stored as given, and its
                // format is not checked. Because a throw ends the constructor, a caller never
                // receives an instance with only some required fields assigned.
                this.Id = id;
            }
            // to ensure "adoption" is required (not null)
            if (adoption == null)
            {
                // The test is against null, not against the amount, so zero is accepted. Adoption
                // 0m is stored as 0m and still appears in the JSON, because the default of
                // decimal? is null, not zero, and only the default is dropped under
                // EmitDefaultValue=false.
                throw new InvalidDataException("adoption is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.Adoption = adoption;
            }
            // to ensure "bereavement" is required (not null)
            if (bereavement == null)
            {
                // Bereavement is required here, while neonatal, passed just after it in the
                // parameter list, is not checked. Neonatal is assigned with the optional fields
                // once every required check has passed.
                throw new InvalidDataException("bereavement is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.Bereavement = bereavement;
            }
            // to ensure "companyLine1" is required (not null)
            if (companyLine1 == null)
            {
                throw new InvalidDataException("companyLine1 is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.CompanyLine1 = companyLine1;
            }
            // to ensure "companyName" is required (not null)
            if (companyName == null)
            {
                throw new InvalidDataException("companyName is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.CompanyName = companyName;
            }
            // to ensure "companyPAYE" is required (not null)
            if (companyPAYE == null)
            {
                // CompanyPAYE and EmploymentPAYE are checked separately and both are required.
                // Nothing here compares the two or checks the format of either.
                throw new InvalidDataException("companyPAYE is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.CompanyPAYE = companyPAYE;
            }
            // to ensure "currentEmploymentPay" is required (not null)
            if (currentEmploymentPay == null)
            {
                // The current, previous and total-for-year pay and tax figures are each checked on
                // their own for null. No step relates them, so a total of 100 with a current
                // figure of 60 and a previous figure of 30 is accepted as given.
                throw new InvalidDataException("currentEmploymentPay is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.CurrentEmploymentPay = currentEmploymentPay;
            }
            // to ensure "currentEmploymentTaxDeducted" is required (not null)
            if (currentEmploymentTaxDeducted == null)
            {
                throw new InvalidDataException("currentEmploymentTaxDeducted is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.CurrentEmploymentTaxDeducted = currentEmploymentTaxDeducted;
            }
            // to ensure "employeeForenames" is required (not null)
            if (employeeForenames == null)
            {
                // Forenames and surname are both required, but since only null is rejected, an
                // empty string passes for either.
                throw new InvalidDataException("employeeForenames is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.EmployeeForenames = employeeForenames;
            }
            // to ensure "employeeSurname" is required (not null)
            if (employeeSurname == null)
            {
                throw new InvalidDataException("employeeSurname is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.EmployeeSurname = employeeSurname;
            }
            // to ensure "employmentId" is required (not null)
            if (employmentId == null)
            {
                // EmploymentId is the one parameter of type LowerCaseString, so callers must
                // supply an instance of that type rather than a plain string. It is checked for
                // null like the strings and later serialized through its own converter.
                throw new InvalidDataException("employmentId is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.EmploymentId = employmentId;
            }
            // to ensure "employmentPAYE" is required (not null)
            if (employmentPAYE == null)
            {
                throw new InvalidDataException("employmentPAYE is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.EmploymentPAYE = employmentPAYE;
            }
            // to ensure "finalTaxCode" is required (not null)
            if (finalTaxCode == null)
            {
                // The final tax code is kept as an opaque string. It is not parsed or checked
                // against any pattern here.
                throw new InvalidDataException("finalTaxCode is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.FinalTaxCode = finalTaxCode;
            }
            // to ensure "maternity" is required (not null)
            if (maternity == null)
            {
                // Maternity, paternity, adoption, sharedParental and bereavement are all required
                // as values. A caller with no such payments passes 0m rather than leaving the
                // argument out.
                throw new InvalidDataException("maternity is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.Maternity = maternity;
            }
            // to ensure "niContributions" is required (not null)
            if (niContributions == null)
            {
                // An empty list passes, since only null is rejected. The list is stored by
                // reference, not copied, so entries the caller adds or removes afterwards show up
                // in this request's JSON, Equals and GetHashCode.
                throw new InvalidDataException("niContributions is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.NiContributions = niContributions;
            }
            // to ensure "paternity" is required (not null)
            if (paternity == null)
            {
                throw new InvalidDataException("paternity is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.Paternity = paternity;
            }
            // to ensure "postgradLoanDeductions" is required (not null)
            if (postgradLoanDeductions == null)
            {
                // The two loan deduction values are int?, not decimal? like the other amounts, so
                // they hold whole numbers only. Zero is valid; only null throws.
                throw new InvalidDataException("postgradLoanDeductions is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.PostgradLoanDeductions = postgradLoanDeductions;
            }
            // to ensure "previousEmploymentPay" is required (not null)
            if (previousEmploymentPay == null)
            {
                // Required even when there was no previous employment. In that case the caller
                // passes 0m, and the JSON carries 0 rather than omitting the key.
                throw new InvalidDataException("previousEmploymentPay is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.PreviousEmploymentPay = previousEmploymentPay;
            }
            // to ensure "previousEmploymentTaxDeducted" is required (not null)
            if (previousEmploymentTaxDeducted == null)
            {
                throw new InvalidDataException("previousEmploymentTaxDeducted is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.PreviousEmploymentTaxDeducted = previousEmploymentTaxDeducted;
            }
            // to ensure "sharedParental" is required (not null)
            if (sharedParental == null)
            {
                throw new InvalidDataException("sharedParental is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.SharedParental = sharedParental;
            }
            // Status is the only argument assigned without a check. If it is not passed it is 0, a
            // value neither PENDING nor PUBLISHED. If a later required check throws, this
            // assignment is lost along with the rest of the instance.
            this.Status = status;
            // to ensure "studentLoanDeductions" is required (not null)
            if (studentLoanDeductions == null)
            {
                throw new InvalidDataException("studentLoanDeductions is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.StudentLoanDeductions = studentLoanDeductions;
            }
            // to ensure "taxYearId" is required (not null)
            if (taxYearId == null)
            {
                // The tax year id is an opaque string. Nothing here relates it to PublishedOn or
                // to the pay figures.
                throw new InvalidDataException("taxYearId is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.TaxYearId = taxYearId;
            }
            // to ensure "totalForYearEmploymentPay" is required (not null)
            if (totalForYearEmploymentPay == null)
            {
                throw new InvalidDataException("totalForYearEmploymentPay is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.TotalForYearEmploymentPay = totalForYearEmploymentPay;
            }
            // to ensure "totalForYearEmploymentTaxDeducted" is required (not null)
            if (totalForYearEmploymentTaxDeducted == null)
            {
                // This is the last required check. Reaching the assignments below means every
                // required argument was non-null.
                throw new InvalidDataException("totalForYearEmploymentTaxDeducted is a required property for CreateP60Request and cannot be null");
            }
            else
            {
                this.TotalForYearEmploymentTaxDeducted = totalForYearEmploymentTaxDeducted;
            }
            // The optional fields are stored as given, null included, and only after all required
            // checks have passed. A null here is left out of the JSON because of
            // EmitDefaultValue=false on the property.
            this.CompanyCountry = companyCountry;
            this.CompanyLine2 = companyLine2;
            this.CompanyLine3 = companyLine3;
            this.CompanyLine4 = companyLine4;
            this.CompanyLine5 = companyLine5;
            // The postcode is stored unchanged, with no trimming, case change or format check.
            this.CompanyPostcode = companyPostcode;
            this.EmploymentCountry = employmentCountry;
            // Unlike CompanyLine1, the first employment address line is optional, so the whole
            // employment address may be absent.
            this.EmploymentLine1 = employmentLine1;
            this.EmploymentLine2 = employmentLine2;
            this.EmploymentLine3 = employmentLine3;
            this.EmploymentLine4 = employmentLine4;
            this.EmploymentLine5 = employmentLine5;
            this.EmploymentPostcode = employmentPostcode;
            // The NI number is optional and stored as given, with no format check.
            this.NiNumber = niNumber;
            // The payroll number is a separate optional string. It is not derived from, or checked
            // against, employmentId.
            this.PayrollNumber = payrollNumber;
            // PublishedOn is a plain string, not parsed as a date. Nothing links it to Status, so
            // a PUBLISHED request with a null PublishedOn, or the reverse, is accepted.
            this.PublishedOn = publishedOn;
            // Neonatal is optional even though it sits among the required leave amounts in the
            // parameter list. A null value is stored and left out of the JSON.
            this.Neonatal = neonatal;
        }
        
        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }

        /// <summary>
        /// Gets or Sets Adoption
        /// </summary>
        [DataMember(Name="adoption", EmitDefaultValue=false)]
        public decimal? Adoption { get; set; }

        /// <summary>
        /// Gets or Sets Bereavement
        /// </summary>
        [DataMember(Name="bereavement", EmitDefaultValue=false)]
        public decimal? Bereavement { get; set; }

        /// <summary>
        /// Gets or Sets Neonatal
        /// </summary>
        [DataMember(Name="neonatal", EmitDefaultValue=false)]
        public decimal? Neonatal { get; set; }

        /// <summary>
        /// Gets or Sets CompanyCountry
        /// </summary>
        [DataMember(Name="companyCountry", EmitDefaultValue=false)]
        public string CompanyCountry { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine1
        /// </summary>
        [DataMember(Name="companyLine1", EmitDefaultValue=false)]
        public string CompanyLine1 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine2
        /// </summary>
        [DataMember(Name="companyLine2", EmitDefaultValue=false)]
        public string CompanyLine2 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine3
        /// </summary>
        [DataMember(Name="companyLine3", EmitDefaultValue=false)]
        public string CompanyLine3 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine4
        /// </summary>
        [DataMember(Name="companyLine4", EmitDefaultValue=false)]
        public string CompanyLine4 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine5
        /// </summary>
        [DataMember(Name="companyLine5", EmitDefaultValue=false)]
        public string CompanyLine5 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyName
        /// </summary>
        [DataMember(Name="companyName", EmitDefaultValue=false)]
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or Sets CompanyPAYE
        /// </summary>
        [DataMember(Name="companyPAYE", EmitDefaultValue=false)]
        public string CompanyPAYE { get; set; }

        /// <summary>
        /// Gets or Sets CompanyPostcode
        /// </summary>
        [DataMember(Name="companyPostcode", EmitDefaultValue=false)]
        public string CompanyPostcode { get; set; }

        /// <summary>
        /// Gets or Sets CurrentEmploymentPay
        /// </summary>
        [DataMember(Name="currentEmploymentPay", EmitDefaultValue=false)]
        public decimal? CurrentEmploymentPay { get; set; }

        /// <summary>
        /// Gets or Sets CurrentEmploymentTaxDeducted
        /// </summary>
        [DataMember(Name="currentEmploymentTaxDeducted", EmitDefaultValue=false)]
        public decimal? CurrentEmploymentTaxDeducted { get; set; }

        /// <summary>
        /// Gets or Sets EmployeeForenames
        /// </summary>
        [DataMember(Name="employeeForenames", EmitDefaultValue=false)]
        public string EmployeeForenames { get; set; }

        /// <summary>
        /// Gets or Sets EmployeeSurname
        /// </summary>
        [DataMember(Name="employeeSurname", EmitDefaultValue=false)]
        public string EmployeeSurname { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentCountry
        /// </summary>
        [DataMember(Name="employmentCountry", EmitDefaultValue=false)]
        public string EmploymentCountry { get; set; }

        /// <summary>
        /// Unique value for this payroll run
        /// </summary>
        /// <value>Unique value for this payroll run</value>
        [DataMember(Name="employmentId", EmitDefaultValue=false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString EmploymentId { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine1
        /// </summary>
        [DataMember(Name="employmentLine1", EmitDefaultValue=false)]
        public string EmploymentLine1 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine2
        /// </summary>
        [DataMember(Name="employmentLine2", EmitDefaultValue=false)]
        public string EmploymentLine2 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine3
        /// </summary>
        [DataMember(Name="employmentLine3", EmitDefaultValue=false)]
        public string EmploymentLine3 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine4
        /// </summary>
        [DataMember(Name="employmentLine4", EmitDefaultValue=false)]
        public string EmploymentLine4 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine5
        /// </summary>
        [DataMember(Name="employmentLine5", EmitDefaultValue=false)]
        public string EmploymentLine5 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentPAYE
        /// </summary>
        [DataMember(Name="employmentPAYE", EmitDefaultValue=false)]
        public string EmploymentPAYE { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentPostcode
        /// </summary>
        [DataMember(Name="employmentPostcode", EmitDefaultValue=false)]
        public string EmploymentPostcode { get; set; }

        /// <summary>
        /// Gets or Sets FinalTaxCode
        /// </summary>
        [DataMember(Name="finalTaxCode", EmitDefaultValue=false)]
        public string FinalTaxCode { get; set; }

        /// <summary>
        /// Gets or Sets Maternity
        /// </summary>
        [DataMember(Name="maternity", EmitDefaultValue=false)]
        public decimal? Maternity { get; set; }

        /// <summary>
        /// Gets or Sets NiContributions
        /// </summary>
        [DataMember(Name="niContributions", EmitDefaultValue=false)]
        public List<NIContributions> NiContributions { get; set; }

        /// <summary>
        /// Gets or Sets NiNumber
        /// </summary>
        [DataMember(Name="niNumber", EmitDefaultValue=false)]
        public string NiNumber { get; set; }

        /// <summary>
        /// Gets or Sets Paternity
        /// </summary>
        [DataMember(Name="paternity", EmitDefaultValue=false)]
        public decimal? Paternity { get; set; }

        /// <summary>
        /// Gets or Sets PayrollNumber
        /// </summary>
        [DataMember(Name="payrollNumber", EmitDefaultValue=false)]
        public string PayrollNumber { get; set; }

        /// <summary>
        /// Gets or Sets PostgradLoanDeductions
        /// </summary>
        [DataMember(Name="postgradLoanDeductions", EmitDefaultValue=false)]
        public int? PostgradLoanDeductions { get; set; }

        /// <summary>
        /// Gets or Sets PreviousEmploymentPay
        /// </summary>
        [DataMember(Name="previousEmploymentPay", EmitDefaultValue=false)]
        public decimal? PreviousEmploymentPay { get; set; }

        /// <summary>
        /// Gets or Sets PreviousEmploymentTaxDeducted
        /// </summary>
        [DataMember(Name="previousEmploymentTaxDeducted", EmitDefaultValue=false)]
        public decimal? PreviousEmploymentTaxDeducted { get; set; }

        /// <summary>
        /// Gets or Sets PublishedOn
        /// </summary>
        [DataMember(Name="publishedOn", EmitDefaultValue=false)]
        public string PublishedOn { get; set; }

        /// <summary>
        /// Gets or Sets SharedParental
        /// </summary>
        [DataMember(Name="sharedParental", EmitDefaultValue=false)]
        public decimal? SharedParental { get; set; }

        /// <summary>
        /// Gets or Sets StudentLoanDeductions
        /// </summary>
        [DataMember(Name="studentLoanDeductions", EmitDefaultValue=false)]
        public int? StudentLoanDeductions { get; set; }

        /// <summary>
        /// Gets or Sets TaxYearId
        /// </summary>
        [DataMember(Name="taxYearId", EmitDefaultValue=false)]
        public string TaxYearId { get; set; }

        /// <summary>
        /// Gets or Sets TotalForYearEmploymentPay
        /// </summary>
        [DataMember(Name="totalForYearEmploymentPay", EmitDefaultValue=false)]
        public decimal? TotalForYearEmploymentPay { get; set; }

        /// <summary>
        /// Gets or Sets TotalForYearEmploymentTaxDeducted
        /// </summary>
        [DataMember(Name="totalForYearEmploymentTaxDeducted", EmitDefaultValue=false)]
        public decimal? TotalForYearEmploymentTaxDeducted { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, human-readable dump with one "Name: value" line per listed
            // property, indented by two spaces and wrapped in a "class CreateP60Request { ... }"
            // frame.
            var sb = new StringBuilder();
            // Every line ends in a bare \n rather than Environment.NewLine, so the text looks the
            // same on every platform.
            sb.Append("class CreateP60Request {\n");
            // StringBuilder.Append of a null value appends nothing. A null property therefore
            // shows as its label followed directly by the newline, such as "  Id: ".
            sb.Append("  Id: ").Append(Id).Append("\n");
            // Nullable decimals go through Append(object) and are formatted with the current
            // culture, so 1234.5 may print as 1234,5 on a machine set to a comma decimal
            // separator.
            sb.Append("  Adoption: ").Append(Adoption).Append("\n");
            sb.Append("  Bereavement: ").Append(Bereavement).Append("\n");
            sb.Append("  CompanyCountry: ").Append(CompanyCountry).Append("\n");
            sb.Append("  CompanyLine1: ").Append(CompanyLine1).Append("\n");
            sb.Append("  CompanyLine2: ").Append(CompanyLine2).Append("\n");
            sb.Append("  CompanyLine3: ").Append(CompanyLine3).Append("\n");
            sb.Append("  CompanyLine4: ").Append(CompanyLine4).Append("\n");
            sb.Append("  CompanyLine5: ").Append(CompanyLine5).Append("\n");
            sb.Append("  CompanyName: ").Append(CompanyName).Append("\n");
            sb.Append("  CompanyPAYE: ").Append(CompanyPAYE).Append("\n");
            sb.Append("  CompanyPostcode: ").Append(CompanyPostcode).Append("\n");
            sb.Append("  CurrentEmploymentPay: ").Append(CurrentEmploymentPay).Append("\n");
            sb.Append("  CurrentEmploymentTaxDeducted: ").Append(CurrentEmploymentTaxDeducted).Append("\n");
            sb.Append("  EmployeeForenames: ").Append(EmployeeForenames).Append("\n");
            sb.Append("  EmployeeSurname: ").Append(EmployeeSurname).Append("\n");
            sb.Append("  EmploymentCountry: ").Append(EmploymentCountry).Append("\n");
            // EmploymentId is printed through whatever its own ToString returns.
            sb.Append("  EmploymentId: ").Append(EmploymentId).Append("\n");
            sb.Append("  EmploymentLine1: ").Append(EmploymentLine1).Append("\n");
            sb.Append("  EmploymentLine2: ").Append(EmploymentLine2).Append("\n");
            sb.Append("  EmploymentLine3: ").Append(EmploymentLine3).Append("\n");
            sb.Append("  EmploymentLine4: ").Append(EmploymentLine4).Append("\n");
            sb.Append("  EmploymentLine5: ").Append(EmploymentLine5).Append("\n");
            sb.Append("  EmploymentPAYE: ").Append(EmploymentPAYE).Append("\n");
            sb.Append("  EmploymentPostcode: ").Append(EmploymentPostcode).Append("\n");
            sb.Append("  FinalTaxCode: ").Append(FinalTaxCode).Append("\n");
            sb.Append("  Maternity: ").Append(Maternity).Append("\n");
            // Appending a List prints List<T>.ToString(), which is the type name, not the entries.
            // ToJson shows the individual contributions.
            sb.Append("  NiContributions: ").Append(NiContributions).Append("\n");
            sb.Append("  NiNumber: ").Append(NiNumber).Append("\n");
            sb.Append("  Paternity: ").Append(Paternity).Append("\n");
            sb.Append("  PayrollNumber: ").Append(PayrollNumber).Append("\n");
            sb.Append("  PostgradLoanDeductions: ").Append(PostgradLoanDeductions).Append("\n");
            sb.Append("  PreviousEmploymentPay: ").Append(PreviousEmploymentPay).Append("\n");
            sb.Append("  PreviousEmploymentTaxDeducted: ").Append(PreviousEmploymentTaxDeducted).Append("\n");
            sb.Append("  PublishedOn: ").Append(PublishedOn).Append("\n");
            sb.Append("  SharedParental: ").Append(SharedParental).Append("\n");
            // Status prints as its member name, or as the number 0 when it was left at its
            // default.
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  StudentLoanDeductions: ").Append(StudentLoanDeductions).Append("\n");
            sb.Append("  TaxYearId: ").Append(TaxYearId).Append("\n");
            sb.Append("  TotalForYearEmploymentPay: ").Append(TotalForYearEmploymentPay).Append("\n");
            sb.Append("  TotalForYearEmploymentTaxDeducted: ").Append(TotalForYearEmploymentTaxDeducted).Append("\n");
            sb.Append("}\n");
            // The result includes a trailing newline after the closing brace.
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes with Json.NET using the attributes on the properties. DataMember names
            // become keys, null and default values are dropped, Status becomes its EnumMember text
            // and EmploymentId goes through LowerCaseStringJsonConverter. Formatting.Indented adds
            // line breaks and indentation. The method is virtual, so a derived type can replace
            // it.
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for any object that is not a CreateP60Request, and the typed
            // overload returns false for null. Comparing with a string or with null therefore
            // gives false instead of throwing. An instance of a derived class passes the cast and
            // is compared on these properties.
            return this.Equals(input as CreateP60Request);
        }

        /// <summary>
        /// Returns true if CreateP60Request instances are equal
        /// </summary>
        /// <param name="input">Instance of CreateP60Request to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(CreateP60Request input)
        {
            // A null argument is never equal. Comparing an instance with itself is not shortcut
            // and runs the full comparison.
            if (input == null)
                return false;

            // Each property is compared in its own clause. The == test covers both sides being
            // null, and also equal values for strings and nullable numbers, while the Equals call
            // covers the rest. The clauses are joined with &&, so the first difference ends the
            // comparison. Decimals compare by value, so 1.0m and 1.00m are equal. NiContributions
            // uses SequenceEqual, element by element in order with each element's Equals. The same
            // entries in a different order therefore make the requests unequal, while two separate
            // empty lists are equal.
            return 
                (
                    this.Id == input.Id ||
                    (this.Id != null &&
                    this.Id.Equals(input.Id))
                ) && 
                (
                    this.Adoption == input.Adoption ||
                    (this.Adoption != null &&
                    this.Adoption.Equals(input.Adoption))
                ) && 
                (
                    this.Bereavement == input.Bereavement ||
                    (this.Bereavement != null &&
                    this.Bereavement.Equals(input.Bereavement))
                ) && 
                (
                    this.CompanyCountry == input.CompanyCountry ||
                    (this.CompanyCountry != null &&
                    this.CompanyCountry.Equals(input.CompanyCountry))
                ) && 
                (
                    this.CompanyLine1 == input.CompanyLine1 ||
                    (this.CompanyLine1 != null &&
                    this.CompanyLine1.Equals(input.CompanyLine1))
                ) && 
                (
                    this.CompanyLine2 == input.CompanyLine2 ||
                    (this.CompanyLine2 != null &&
                    this.CompanyLine2.Equals(input.CompanyLine2))
                ) && 
                (
                    this.CompanyLine3 == input.CompanyLine3 ||
                    (this.CompanyLine3 != null &&
                    this.CompanyLine3.Equals(input.CompanyLine3))
                ) && 
                (
                    this.CompanyLine4 == input.CompanyLine4 ||
                    (this.CompanyLine4 != null &&
                    this.CompanyLine4.Equals(input.CompanyLine4))
                ) && 
                (
                    this.CompanyLine5 == input.CompanyLine5 ||
                    (this.CompanyLine5 != null &&
                    this.CompanyLine5.Equals(input.CompanyLine5))
                ) && 
                (
                    this.CompanyName == input.CompanyName ||
                    (this.CompanyName != null &&
                    this.CompanyName.Equals(input.CompanyName))
                ) && 
                (
                    this.CompanyPAYE == input.CompanyPAYE ||
                    (this.CompanyPAYE != null &&
                    this.CompanyPAYE.Equals(input.CompanyPAYE))
                ) && 
                (
                    this.CompanyPostcode == input.CompanyPostcode ||
                    (this.CompanyPostcode != null &&
                    this.CompanyPostcode.Equals(input.CompanyPostcode))
                ) && 
                (
                    this.CurrentEmploymentPay == input.CurrentEmploymentPay ||
                    (this.CurrentEmploymentPay != null &&
                    this.CurrentEmploymentPay.Equals(input.CurrentEmploymentPay))
                ) && 
                (
                    this.CurrentEmploymentTaxDeducted == input.CurrentEmploymentTaxDeducted ||
                    (this.CurrentEmploymentTaxDeducted != null &&
                    this.CurrentEmploymentTaxDeducted.Equals(input.CurrentEmploymentTaxDeducted))
                ) && 
                (
                    this.EmployeeForenames == input.EmployeeForenames ||
                    (this.EmployeeForenames != null &&
                    this.EmployeeForenames.Equals(input.EmployeeForenames))
                ) && 
                (
                    this.EmployeeSurname == input.EmployeeSurname ||
                    (this.EmployeeSurname != null &&
                    this.EmployeeSurname.Equals(input.EmployeeSurname))
                ) && 
                (
                    this.EmploymentCountry == input.EmploymentCountry ||
                    (this.EmploymentCountry != null &&
                    this.EmploymentCountry.Equals(input.EmploymentCountry))
                ) && 
                (
                    this.EmploymentId == input.EmploymentId ||
                    (this.EmploymentId != null &&
                    this.EmploymentId.Equals(input.EmploymentId))
                ) && 
                (
                    this.EmploymentLine1 == input.EmploymentLine1 ||
                    (this.EmploymentLine1 != null &&
                    this.EmploymentLine1.Equals(input.EmploymentLine1))
                ) && 
                (
                    this.EmploymentLine2 == input.EmploymentLine2 ||
                    (this.EmploymentLine2 != null &&
                    this.EmploymentLine2.Equals(input.EmploymentLine2))
                ) && 
                (
                    this.EmploymentLine3 == input.EmploymentLine3 ||
                    (this.EmploymentLine3 != null &&
                    this.EmploymentLine3.Equals(input.EmploymentLine3))
                ) && 
                (
                    this.EmploymentLine4 == input.EmploymentLine4 ||
                    (this.EmploymentLine4 != null &&
                    this.EmploymentLine4.Equals(input.EmploymentLine4))
                ) && 
                (
                    this.EmploymentLine5 == input.EmploymentLine5 ||
                    (this.EmploymentLine5 != null &&
                    this.EmploymentLine5.Equals(input.EmploymentLine5))
                ) && 
                (
                    this.EmploymentPAYE == input.EmploymentPAYE ||
                    (this.EmploymentPAYE != null &&
                    this.EmploymentPAYE.Equals(input.EmploymentPAYE))
                ) && 
                (
                    this.EmploymentPostcode == input.EmploymentPostcode ||
                    (this.EmploymentPostcode != null &&
                    this.EmploymentPostcode.Equals(input.EmploymentPostcode))
                ) && 
                (
                    this.FinalTaxCode == input.FinalTaxCode ||
                    (this.FinalTaxCode != null &&
                    this.FinalTaxCode.Equals(input.FinalTaxCode))
                ) && 
                (
                    this.Maternity == input.Maternity ||
                    (this.Maternity != null &&
                    this.Maternity.Equals(input.Maternity))
                ) && 
                (
                    this.NiContributions == input.NiContributions ||
                    this.NiContributions != null &&
                    input.NiContributions != null &&
                    this.NiContributions.SequenceEqual(input.NiContributions)
                ) && 
                (
                    this.NiNumber == input.NiNumber ||
                    (this.NiNumber != null &&
                    this.NiNumber.Equals(input.NiNumber))
                ) && 
                (
                    this.Paternity == input.Paternity ||
                    (this.Paternity != null &&
                    this.Paternity.Equals(input.Paternity))
                ) && 
                (
                    this.PayrollNumber == input.PayrollNumber ||
                    (this.PayrollNumber != null &&
                    this.PayrollNumber.Equals(input.PayrollNumber))
                ) && 
                (
                    this.PostgradLoanDeductions == input.PostgradLoanDeductions ||
                    (this.PostgradLoanDeductions != null &&
                    this.PostgradLoanDeductions.Equals(input.PostgradLoanDeductions))
                ) && 
                (
                    this.PreviousEmploymentPay == input.PreviousEmploymentPay ||
                    (this.PreviousEmploymentPay != null &&
                    this.PreviousEmploymentPay.Equals(input.PreviousEmploymentPay))
                ) && 
                (
                    this.PreviousEmploymentTaxDeducted == input.PreviousEmploymentTaxDeducted ||
                    (this.PreviousEmploymentTaxDeducted != null &&
                    this.PreviousEmploymentTaxDeducted.Equals(input.PreviousEmploymentTaxDeducted))
                ) && 
                (
                    this.PublishedOn == input.PublishedOn ||
                    (this.PublishedOn != null &&
                    this.PublishedOn.Equals(input.PublishedOn))
                ) && 
                (
                    this.SharedParental == input.SharedParental ||
                    (this.SharedParental != null &&
                    this.SharedParental.Equals(input.SharedParental))
                ) && 
                (
                    this.Status == input.Status ||
                    (this.Status != null &&
                    this.Status.Equals(input.Status))
                ) && 
                (
                    this.StudentLoanDeductions == input.StudentLoanDeductions ||
                    (this.StudentLoanDeductions != null &&
                    this.StudentLoanDeductions.Equals(input.StudentLoanDeductions))
                ) && 
                (
                    this.TaxYearId == input.TaxYearId ||
                    (this.TaxYearId != null &&
                    this.TaxYearId.Equals(input.TaxYearId))
                ) && 
                (
                    this.TotalForYearEmploymentPay == input.TotalForYearEmploymentPay ||
                    (this.TotalForYearEmploymentPay != null &&
                    this.TotalForYearEmploymentPay.Equals(input.TotalForYearEmploymentPay))
                ) && 
                (
                    this.TotalForYearEmploymentTaxDeducted == input.TotalForYearEmploymentTaxDeducted ||
                    (this.TotalForYearEmploymentTaxDeducted != null &&
                    this.TotalForYearEmploymentTaxDeducted.Equals(input.TotalForYearEmploymentTaxDeducted))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // Besides what the inline note says, unchecked keeps the wrap-around even when the
            // build turns on checked arithmetic, so a long run of multiplications never throws
            // OverflowException.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and, for each non-null property in turn, multiplies by 59 and
                // adds that property's hash. With only Id set and an Id hash of 7, the result is
                // 41*59 + 7 = 2426. A null property is skipped entirely, contributing neither the
                // multiply nor the add.
                int hashCode = 41;
                // Properties are folded in the same order Equals compares them. Because each step
                // multiplies before adding, swapping the values of two fields usually changes the
                // result.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                if (this.Adoption != null)
                    hashCode = hashCode * 59 + this.Adoption.GetHashCode();
                if (this.Bereavement != null)
                    hashCode = hashCode * 59 + this.Bereavement.GetHashCode();
                if (this.CompanyCountry != null)
                    hashCode = hashCode * 59 + this.CompanyCountry.GetHashCode();
                if (this.CompanyLine1 != null)
                    hashCode = hashCode * 59 + this.CompanyLine1.GetHashCode();
                if (this.CompanyLine2 != null)
                    hashCode = hashCode * 59 + this.CompanyLine2.GetHashCode();
                if (this.CompanyLine3 != null)
                    hashCode = hashCode * 59 + this.CompanyLine3.GetHashCode();
                if (this.CompanyLine4 != null)
                    hashCode = hashCode * 59 + this.CompanyLine4.GetHashCode();
                if (this.CompanyLine5 != null)
                    hashCode = hashCode * 59 + this.CompanyLine5.GetHashCode();
                if (this.CompanyName != null)
                    hashCode = hashCode * 59 + this.CompanyName.GetHashCode();
                if (this.CompanyPAYE != null)
                    hashCode = hashCode * 59 + this.CompanyPAYE.GetHashCode();
                if (this.CompanyPostcode != null)
                    hashCode = hashCode * 59 + this.CompanyPostcode.GetHashCode();
                // Equal decimals such as 1.0m and 1.00m produce the same hash, which matches the
                // value equality Equals uses for them.
                if (this.CurrentEmploymentPay != null)
                    hashCode = hashCode * 59 + this.CurrentEmploymentPay.GetHashCode();
                if (this.CurrentEmploymentTaxDeducted != null)
                    hashCode = hashCode * 59 + this.CurrentEmploymentTaxDeducted.GetHashCode();
                if (this.EmployeeForenames != null)
                    hashCode = hashCode * 59 + this.EmployeeForenames.GetHashCode();
                if (this.EmployeeSurname != null)
                    hashCode = hashCode * 59 + this.EmployeeSurname.GetHashCode();
                if (this.EmploymentCountry != null)
                    hashCode = hashCode * 59 + this.EmploymentCountry.GetHashCode();
                if (this.EmploymentId != null)
                    hashCode = hashCode * 59 + this.EmploymentId.GetHashCode();
                if (this.EmploymentLine1 != null)
                    hashCode = hashCode * 59 + this.EmploymentLine1.GetHashCode();
                if (this.EmploymentLine2 != null)
                    hashCode = hashCode * 59 + this.EmploymentLine2.GetHashCode();
                if (this.EmploymentLine3 != null)
                    hashCode = hashCode * 59 + this.EmploymentLine3.GetHashCode();
                if (this.EmploymentLine4 != null)
                    hashCode = hashCode * 59 + this.EmploymentLine4.GetHashCode();
                if (this.EmploymentLine5 != null)
                    hashCode = hashCode * 59 + this.EmploymentLine5.GetHashCode();
                if (this.EmploymentPAYE != null)
                    hashCode = hashCode * 59 + this.EmploymentPAYE.GetHashCode();
                if (this.EmploymentPostcode != null)
                    hashCode = hashCode * 59 + this.EmploymentPostcode.GetHashCode();
                if (this.FinalTaxCode != null)
                    hashCode = hashCode * 59 + this.FinalTaxCode.GetHashCode();
                if (this.Maternity != null)
                    hashCode = hashCode * 59 + this.Maternity.GetHashCode();
                // The list contributes a hash built the same way as the outer one: seed 41, then
                // h*59 plus each element's hash, in list order, matching SequenceEqual.
                // EqualityComparer.Default returns 0 for a null element instead of throwing. An
                // empty list contributes 41, so it differs from a null list: null skips this step,
                // while an empty list multiplies by 59 and adds 41.
                if (this.NiContributions != null)
                    hashCode = hashCode * 59 + this.NiContributions.Aggregate(41, (h, c) => h * 59 + EqualityComparer<NIContributions>.Default.GetHashCode(c));
                if (this.NiNumber != null)
                    hashCode = hashCode * 59 + this.NiNumber.GetHashCode();
                if (this.Paternity != null)
                    hashCode = hashCode * 59 + this.Paternity.GetHashCode();
                if (this.PayrollNumber != null)
                    hashCode = hashCode * 59 + this.PayrollNumber.GetHashCode();
                // For int? values, the hash of a whole number is the number itself, so a postgrad
                // deduction of 3 adds exactly 3 after the multiply.
                if (this.PostgradLoanDeductions != null)
                    hashCode = hashCode * 59 + this.PostgradLoanDeductions.GetHashCode();
                if (this.PreviousEmploymentPay != null)
                    hashCode = hashCode * 59 + this.PreviousEmploymentPay.GetHashCode();
                if (this.PreviousEmploymentTaxDeducted != null)
                    hashCode = hashCode * 59 + this.PreviousEmploymentTaxDeducted.GetHashCode();
                if (this.PublishedOn != null)
                    hashCode = hashCode * 59 + this.PublishedOn.GetHashCode();
                if (this.SharedParental != null)
                    hashCode = hashCode * 59 + this.SharedParental.GetHashCode();
                // Status is a plain enum value, not a nullable, so this test always passes and
                // Status is folded in on every call, including when it is still 0.
                if (this.Status != null)
                    hashCode = hashCode * 59 + this.Status.GetHashCode();
                if (this.StudentLoanDeductions != null)
                    hashCode = hashCode * 59 + this.StudentLoanDeductions.GetHashCode();
                if (this.TaxYearId != null)
                    hashCode = hashCode * 59 + this.TaxYearId.GetHashCode();
                if (this.TotalForYearEmploymentPay != null)
                    hashCode = hashCode * 59 + this.TotalForYearEmploymentPay.GetHashCode();
                if (this.TotalForYearEmploymentTaxDeducted != null)
                    hashCode = hashCode * 59 + this.TotalForYearEmploymentTaxDeducted.GetHashCode();
                // The result stays stable only while the properties are unchanged. All of them
                // have public setters, so changing one after the object is placed in a HashSet or
                // used as a dictionary key leaves it filed under its old hash.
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
            // Yields an empty sequence, so DataAnnotations validation adds no errors from this
            // method. The required-field rules are applied only in the constructor and are not
            // re-checked for values changed later through the setters.
            yield break;
        }
    }
}
