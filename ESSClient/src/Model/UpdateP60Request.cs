/*
 * Holds the fields of a P60 update request as nullable properties, and turns them into JSON, a
 * readable text dump, a field-by-field equality test and a matching hash code. The constructor
 * copies each optional argument into its property, and every property also has a public setter, so
 * an instance can be built in one call or filled in afterwards. ToJson hands the object to
 * Json.NET, which reads the DataContract and DataMember attributes for the JSON names and for
 * leaving out unset values. ToString, Equals and GetHashCode each walk the same fields in the same
 * order, and Equals and GetHashCode agree on every field, so instances can be used as hash keys as
 * long as no field changes while one is stored.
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

namespace ESSClient.Model
{
    /// <summary>
    /// Request body whose JSON shape is set by the attributes. Because the class is marked
    /// DataContract, Json.NET serializes only members carrying DataMember, under the names those
    /// attributes give. EmitDefaultValue = false on every member makes Json.NET skip a property
    /// whose value is its type's default. Every property here is a nullable value or a reference
    /// type, so that default is null: a property left unset is omitted from the JSON rather than
    /// sent as null. A bool? set to false or a decimal? set to 0 is still written. The Status
    /// property sits above the constructor but is serialized like the others.
    /// </summary>
    [DataContract]
    public class UpdateP60Request : IEquatable<UpdateP60Request>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        // Initializes a new instance of the <see cref="UpdateP60Request" /> class.
        public UpdateP60Request(bool? suppressEmails = default, bool? suppressNotifications = default, decimal? adoption = default, decimal? bereavement = default, decimal? neonatal = default, string companyCountry = default, string companyLine1 = default, string companyLine2 = default, string companyLine3 = default, string companyLine4 = default, string companyLine5 = default, string companyName = default, string companyPAYE = default, string companyPostcode = default, decimal? currentEmploymentPay = default, decimal? currentEmploymentTaxDeducted = default, string employeeForenames = default, string employeeSurname = default, string employmentCountry = default, string employmentLine1 = default, string employmentLine2 = default, string employmentLine3 = default, string employmentLine4 = default, string employmentLine5 = default, string employmentPAYE = default, string employmentPostcode = default, string finalTaxCode = default, decimal? maternity = default, List<NIContributions> niContributions = default, string niNumber = default, decimal? paternity = default, string payrollNumber = default, int? postgradLoanDeductions = default, decimal? previousEmploymentPay = default, decimal? previousEmploymentTaxDeducted = default, string publishedOn = default, decimal? sharedParental = default, StatusEnum? status = default, int? studentLoanDeductions = default, decimal? totalForYearEmploymentPay = default, decimal? totalForYearEmploymentTaxDeducted = default)
        {
            // Each argument is stored as given, with no checks, trimming or conversion. Omitted
            // arguments default to null, so those properties stay null and are left out of the
            // JSON. Because every parameter is optional, callers can use named arguments to set
            // only what they need, for example new UpdateP60Request(status: StatusEnum.PUBLISHED).
            // That call leaves the other forty properties null, and the serialized body then holds
            // only the status member.
            this.SuppressEmails = suppressEmails;
            this.SuppressNotifications = suppressNotifications;
            this.Adoption = adoption;
            this.Bereavement = bereavement;
            this.Neonatal = neonatal;
            this.CompanyCountry = companyCountry;
            this.CompanyLine1 = companyLine1;
            this.CompanyLine2 = companyLine2;
            this.CompanyLine3 = companyLine3;
            this.CompanyLine4 = companyLine4;
            this.CompanyLine5 = companyLine5;
            this.CompanyName = companyName;
            this.CompanyPAYE = companyPAYE;
            this.CompanyPostcode = companyPostcode;
            this.CurrentEmploymentPay = currentEmploymentPay;
            this.CurrentEmploymentTaxDeducted = currentEmploymentTaxDeducted;
            this.EmployeeForenames = employeeForenames;
            this.EmployeeSurname = employeeSurname;
            this.EmploymentCountry = employmentCountry;
            this.EmploymentLine1 = employmentLine1;
            this.EmploymentLine2 = employmentLine2;
            this.EmploymentLine3 = employmentLine3;
            this.EmploymentLine4 = employmentLine4;
            this.EmploymentLine5 = employmentLine5;
            this.EmploymentPAYE = employmentPAYE;
            this.EmploymentPostcode = employmentPostcode;
            this.FinalTaxCode = finalTaxCode;
            this.Maternity = maternity;
            // The list reference is kept, not copied, so later changes the caller makes to the
            // same list show up in this request. They also show up in its JSON, its equality and
            // its hash code. If an instance is stored in a hash-based collection, mutating this
            // list afterwards changes its hash code while it is stored.
            this.NiContributions = niContributions;
            this.NiNumber = niNumber;
            this.Paternity = paternity;
            this.PayrollNumber = payrollNumber;
            this.PostgradLoanDeductions = postgradLoanDeductions;
            this.PreviousEmploymentPay = previousEmploymentPay;
            this.PreviousEmploymentTaxDeducted = previousEmploymentTaxDeducted;
            // PublishedOn is held as a plain string, so no date parsing or format check happens
            // here. Whatever text is supplied is sent unchanged, and equality on it is an exact,
            // case-sensitive string comparison.
            this.PublishedOn = publishedOn;
            this.SharedParental = sharedParental;
            // Status is a nullable enum, so leaving it out keeps it null and omits it from the
            // JSON. When set, StringEnumConverter writes it as the text "PENDING" or "PUBLISHED"
            // rather than as the numbers 1 or 2.
            this.Status = status;
            this.StudentLoanDeductions = studentLoanDeductions;
            this.TotalForYearEmploymentPay = totalForYearEmploymentPay;
            this.TotalForYearEmploymentTaxDeducted = totalForYearEmploymentTaxDeducted;
        }

        /// <summary>
        /// The two suppress flags are bool?, giving three states. Null leaves the member out of the
        /// JSON entirely, while true and false are both written, because EmitDefaultValue compares
        /// against null for a nullable type rather than against false.
        /// </summary>
        [DataMember(Name = "suppressEmails", EmitDefaultValue = false)]
        public bool? SuppressEmails { get; set; }

        /// <summary>
        /// Gets or Sets SuppressNotifications
        /// </summary>
        [DataMember(Name = "suppressNotifications", EmitDefaultValue = false)]
        public bool? SuppressNotifications { get; set; }

        /// <summary>
        /// Gets or Sets Adoption
        /// </summary>
        [DataMember(Name = "adoption", EmitDefaultValue = false)]
        public decimal? Adoption { get; set; }

        /// <summary>
        /// Gets or Sets Bereavement
        /// </summary>
        [DataMember(Name = "bereavement", EmitDefaultValue = false)]
        public decimal? Bereavement { get; set; }

        /// <summary>
        /// Gets or Sets Neonatal
        /// </summary>
        [DataMember(Name = "neonatal", EmitDefaultValue = false)]
        public decimal? Neonatal { get; set; }

        /// <summary>
        /// Gets or Sets CompanyCountry
        /// </summary>
        [DataMember(Name = "companyCountry", EmitDefaultValue = false)]
        public string CompanyCountry { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine1
        /// </summary>
        [DataMember(Name = "companyLine1", EmitDefaultValue = false)]
        public string CompanyLine1 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine2
        /// </summary>
        [DataMember(Name = "companyLine2", EmitDefaultValue = false)]
        public string CompanyLine2 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine3
        /// </summary>
        [DataMember(Name = "companyLine3", EmitDefaultValue = false)]
        public string CompanyLine3 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine4
        /// </summary>
        [DataMember(Name = "companyLine4", EmitDefaultValue = false)]
        public string CompanyLine4 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyLine5
        /// </summary>
        [DataMember(Name = "companyLine5", EmitDefaultValue = false)]
        public string CompanyLine5 { get; set; }

        /// <summary>
        /// Gets or Sets CompanyName
        /// </summary>
        [DataMember(Name = "companyName", EmitDefaultValue = false)]
        public string CompanyName { get; set; }

        /// <summary>
        /// Gets or Sets CompanyPAYE
        /// </summary>
        [DataMember(Name = "companyPAYE", EmitDefaultValue = false)]
        public string CompanyPAYE { get; set; }

        /// <summary>
        /// Gets or Sets CompanyPostcode
        /// </summary>
        [DataMember(Name = "companyPostcode", EmitDefaultValue = false)]
        public string CompanyPostcode { get; set; }

        /// <summary>
        /// Gets or Sets CurrentEmploymentPay
        /// </summary>
        [DataMember(Name = "currentEmploymentPay", EmitDefaultValue = false)]
        public decimal? CurrentEmploymentPay { get; set; }

        /// <summary>
        /// Gets or Sets CurrentEmploymentTaxDeducted
        /// </summary>
        [DataMember(Name = "currentEmploymentTaxDeducted", EmitDefaultValue = false)]
        public decimal? CurrentEmploymentTaxDeducted { get; set; }

        /// <summary>
        /// Gets or Sets EmployeeForenames
        /// </summary>
        [DataMember(Name = "employeeForenames", EmitDefaultValue = false)]
        public string EmployeeForenames { get; set; }

        /// <summary>
        /// Gets or Sets EmployeeSurname
        /// </summary>
        [DataMember(Name = "employeeSurname", EmitDefaultValue = false)]
        public string EmployeeSurname { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentCountry
        /// </summary>
        [DataMember(Name = "employmentCountry", EmitDefaultValue = false)]
        public string EmploymentCountry { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine1
        /// </summary>
        [DataMember(Name = "employmentLine1", EmitDefaultValue = false)]
        public string EmploymentLine1 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine2
        /// </summary>
        [DataMember(Name = "employmentLine2", EmitDefaultValue = false)]
        public string EmploymentLine2 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine3
        /// </summary>
        [DataMember(Name = "employmentLine3", EmitDefaultValue = false)]
        public string EmploymentLine3 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine4
        /// </summary>
        [DataMember(Name = "employmentLine4", EmitDefaultValue = false)]
        public string EmploymentLine4 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentLine5
        /// </summary>
        [DataMember(Name = "employmentLine5", EmitDefaultValue = false)]
        public string EmploymentLine5 { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentPAYE
        /// </summary>
        [DataMember(Name = "employmentPAYE", EmitDefaultValue = false)]
        public string EmploymentPAYE { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentPostcode
        /// </summary>
        [DataMember(Name = "employmentPostcode", EmitDefaultValue = false)]
        public string EmploymentPostcode { get; set; }

        /// <summary>
        /// Gets or Sets FinalTaxCode
        /// </summary>
        [DataMember(Name = "finalTaxCode", EmitDefaultValue = false)]
        public string FinalTaxCode { get; set; }

        /// <summary>
        /// Gets or Sets Maternity
        /// </summary>
        [DataMember(Name = "maternity", EmitDefaultValue = false)]
        public decimal? Maternity { get; set; }

        /// <summary>
        /// Gets or Sets NiContributions
        /// </summary>
        [DataMember(Name = "niContributions", EmitDefaultValue = false)]
        public List<NIContributions> NiContributions { get; set; }

        /// <summary>
        /// Gets or Sets NiNumber
        /// </summary>
        [DataMember(Name = "niNumber", EmitDefaultValue = false)]
        public string NiNumber { get; set; }

        /// <summary>
        /// Gets or Sets Paternity
        /// </summary>
        [DataMember(Name = "paternity", EmitDefaultValue = false)]
        public decimal? Paternity { get; set; }

        /// <summary>
        /// Gets or Sets PayrollNumber
        /// </summary>
        [DataMember(Name = "payrollNumber", EmitDefaultValue = false)]
        public string PayrollNumber { get; set; }

        /// <summary>
        /// Gets or Sets PostgradLoanDeductions
        /// </summary>
        [DataMember(Name = "postgradLoanDeductions", EmitDefaultValue = false)]
        public int? PostgradLoanDeductions { get; set; }

        /// <summary>
        /// Gets or Sets PreviousEmploymentPay
        /// </summary>
        [DataMember(Name = "previousEmploymentPay", EmitDefaultValue = false)]
        public decimal? PreviousEmploymentPay { get; set; }

        /// <summary>
        /// Gets or Sets PreviousEmploymentTaxDeducted
        /// </summary>
        [DataMember(Name = "previousEmploymentTaxDeducted", EmitDefaultValue = false)]
        public decimal? PreviousEmploymentTaxDeducted { get; set; }

        /// <summary>
        /// Gets or Sets PublishedOn
        /// </summary>
        [DataMember(Name = "publishedOn", EmitDefaultValue = false)]
        public string PublishedOn { get; set; }

        /// <summary>
        /// Gets or Sets SharedParental
        /// </summary>
        [DataMember(Name = "sharedParental", EmitDefaultValue = false)]
        public decimal? SharedParental { get; set; }

        /// <summary>
        /// Gets or Sets StudentLoanDeductions
        /// </summary>
        [DataMember(Name = "studentLoanDeductions", EmitDefaultValue = false)]
        public int? StudentLoanDeductions { get; set; }

        /// <summary>
        /// Gets or Sets TotalForYearEmploymentPay
        /// </summary>
        [DataMember(Name = "totalForYearEmploymentPay", EmitDefaultValue = false)]
        public decimal? TotalForYearEmploymentPay { get; set; }

        /// <summary>
        /// Gets or Sets TotalForYearEmploymentTaxDeducted
        /// </summary>
        [DataMember(Name = "totalForYearEmploymentTaxDeducted", EmitDefaultValue = false)]
        public decimal? TotalForYearEmploymentTaxDeducted { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line, human-readable dump with one "  Name: value" line per property,
            // wrapped in a "class UpdateP60Request { ... }" header and closing brace. Null values
            // reach StringBuilder.Append(object) as null, which appends nothing. An unset field
            // therefore prints as its label followed by an empty value, for example "  Adoption:
            // ", rather than the word null.
            var sb = new StringBuilder();
            sb.Append("class UpdateP60Request {\n");
            // Nullable values are boxed and formatted with their own ToString under the current
            // culture. A bool? true appears as "True", and a decimal? 1234.50 appears with the
            // current culture's decimal separator, so this output is for reading and logging, not
            // for parsing.
            sb.Append("  SuppressEmails: ").Append(SuppressEmails).Append("\n");
            sb.Append("  SuppressNotifications: ").Append(SuppressNotifications).Append("\n");
            sb.Append("  Adoption: ").Append(Adoption).Append("\n");
            sb.Append("  Bereavement: ").Append(Bereavement).Append("\n");
            sb.Append("  Neonatal: ").Append(Neonatal).Append("\n");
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
            sb.Append("  EmploymentLine1: ").Append(EmploymentLine1).Append("\n");
            sb.Append("  EmploymentLine2: ").Append(EmploymentLine2).Append("\n");
            sb.Append("  EmploymentLine3: ").Append(EmploymentLine3).Append("\n");
            sb.Append("  EmploymentLine4: ").Append(EmploymentLine4).Append("\n");
            sb.Append("  EmploymentLine5: ").Append(EmploymentLine5).Append("\n");
            sb.Append("  EmploymentPAYE: ").Append(EmploymentPAYE).Append("\n");
            sb.Append("  EmploymentPostcode: ").Append(EmploymentPostcode).Append("\n");
            sb.Append("  FinalTaxCode: ").Append(FinalTaxCode).Append("\n");
            sb.Append("  Maternity: ").Append(Maternity).Append("\n");
            // Append(object) calls List<T>.ToString here, which yields the list's type name rather
            // than its elements. The individual NI contribution entries therefore do not appear in
            // this text; ToJson shows them.
            sb.Append("  NiContributions: ").Append(NiContributions).Append("\n");
            sb.Append("  NiNumber: ").Append(NiNumber).Append("\n");
            sb.Append("  Paternity: ").Append(Paternity).Append("\n");
            sb.Append("  PayrollNumber: ").Append(PayrollNumber).Append("\n");
            sb.Append("  PostgradLoanDeductions: ").Append(PostgradLoanDeductions).Append("\n");
            sb.Append("  PreviousEmploymentPay: ").Append(PreviousEmploymentPay).Append("\n");
            sb.Append("  PreviousEmploymentTaxDeducted: ").Append(PreviousEmploymentTaxDeducted).Append("\n");
            sb.Append("  PublishedOn: ").Append(PublishedOn).Append("\n");
            sb.Append("  SharedParental: ").Append(SharedParental).Append("\n");
            // The enum is appended through its ToString, so this line shows the member name,
            // PENDING or PUBLISHED. It shows nothing when Status is null.
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  StudentLoanDeductions: ").Append(StudentLoanDeductions).Append("\n");
            sb.Append("  TotalForYearEmploymentPay: ").Append(TotalForYearEmploymentPay).Append("\n");
            sb.Append("  TotalForYearEmploymentTaxDeducted: ").Append(TotalForYearEmploymentTaxDeducted).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Uses Json.NET with indented formatting, so the result spans several lines. Property
            // names come from the DataMember attributes, for example "companyPAYE", and null
            // properties are skipped. Status is written through StringEnumConverter as its
            // EnumMember text. Since the method is virtual, a derived type can supply its own
            // serialization.
            return Newtonsoft.Json.JsonConvert.SerializeObject(this, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Returns true if objects are equal
        /// </summary>
        /// <param name="input">Object to be compared</param>
        /// <returns>Boolean</returns>
        public override bool Equals(object input)
        {
            // The as cast yields null for a null argument or for an object of another type, and
            // the typed overload returns false for null. Comparing against a string or any
            // unrelated object is therefore false rather than an exception. An instance of a
            // derived class passes the cast and is compared on these fields only.
            return this.Equals(input as UpdateP60Request);
        }

        /// <summary>
        /// Returns true if UpdateP60Request instances are equal
        /// </summary>
        /// <param name="input">Instance of UpdateP60Request to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(UpdateP60Request input)
        {
            // A null argument is never equal. This also covers the object overload, which passes
            // null for arguments of the wrong type.
            if (input == null)
                return false;

            // Every field must match, and the && chain stops at the first mismatch. For nullable
            // value types the lifted == already treats two nulls as equal and compares values
            // otherwise. For strings, == is an ordinal, case-sensitive value comparison. The
            // second clause in each pair therefore only repeats the same test. Decimals compare by
            // value, so 1.0 and 1.00 count as equal. The list is the exception: == there compares
            // references, so two distinct lists fall through to SequenceEqual. That needs both
            // lists non-null, the same length, and equal elements in the same order under
            // NIContributions' own Equals. A null list never equals an empty one.
            return
                (
                    this.SuppressEmails == input.SuppressEmails ||
                    (this.SuppressEmails != null &&
                    this.SuppressEmails.Equals(input.SuppressEmails))
                ) &&
                (
                    this.SuppressNotifications == input.SuppressNotifications ||
                    (this.SuppressNotifications != null &&
                    this.SuppressNotifications.Equals(input.SuppressNotifications))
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
                    this.Neonatal == input.Neonatal ||
                    (this.Neonatal != null &&
                    this.Neonatal.Equals(input.Neonatal))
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
            // The unchecked block lets the repeated multiply-and-add wrap around on overflow
            // instead of throwing, even when the project is compiled with overflow checking turned
            // on. Wrapped values are still valid hash codes.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and, for each non-null field in declaration order, multiplies the
                // running value by 59 and adds that field's hash. Null fields are skipped, so they
                // leave the running value unchanged. Traced example: with only
                // StudentLoanDeductions set to 5, an int hashes to its own value, so the result is
                // 41 * 59 + 5 = 2424. Equal instances have the same fields null and equal values
                // in the rest, so they always produce the same hash, as Equals requires.
                int hashCode = 41;
                // Field order matters to the result, because each step multiplies everything
                // accumulated so far by 59. Swapping two of these blocks would change the hash
                // codes produced, but not their agreement with Equals.
                if (this.SuppressEmails != null)
                    hashCode = hashCode * 59 + this.SuppressEmails.GetHashCode();
                if (this.SuppressNotifications != null)
                    hashCode = hashCode * 59 + this.SuppressNotifications.GetHashCode();
                if (this.Adoption != null)
                    hashCode = hashCode * 59 + this.Adoption.GetHashCode();
                if (this.Bereavement != null)
                    hashCode = hashCode * 59 + this.Bereavement.GetHashCode();
                if (this.Neonatal != null)
                    hashCode = hashCode * 59 + this.Neonatal.GetHashCode();
                // String hash codes in .NET Core are randomized per process, so the hash of an
                // instance with any string field set can differ between runs. It should not be
                // stored or sent elsewhere.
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
                // The list gets its own fold, seeded with 41, that folds in each element's hash in
                // order. EqualityComparer.Default returns 0 for a null element instead of
                // throwing. An empty list folds to 41, so an empty list still changes the result
                // (hashCode * 59 + 41), while a null list is skipped. This keeps the hash in line
                // with Equals, which treats null and empty lists as different and compares
                // elements in order.
                if (this.NiContributions != null)
                    hashCode = hashCode * 59 + this.NiContributions.Aggregate(41, (h, c) => h * 59 + EqualityComparer<NIContributions>.Default.GetHashCode(c));
                if (this.NiNumber != null)
                    hashCode = hashCode * 59 + this.NiNumber.GetHashCode();
                if (this.Paternity != null)
                    hashCode = hashCode * 59 + this.Paternity.GetHashCode();
                if (this.PayrollNumber != null)
                    hashCode = hashCode * 59 + this.PayrollNumber.GetHashCode();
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
                // A set Status hashes through its underlying enum value, 1 for PENDING or 2 for
                // PUBLISHED. So with only Status set to PUBLISHED the result is 41 * 59 + 2 =
                // 2421.
                if (this.Status != null)
                    hashCode = hashCode * 59 + this.Status.GetHashCode();
                if (this.StudentLoanDeductions != null)
                    hashCode = hashCode * 59 + this.StudentLoanDeductions.GetHashCode();
                if (this.TotalForYearEmploymentPay != null)
                    hashCode = hashCode * 59 + this.TotalForYearEmploymentPay.GetHashCode();
                if (this.TotalForYearEmploymentTaxDeducted != null)
                    hashCode = hashCode * 59 + this.TotalForYearEmploymentTaxDeducted.GetHashCode();
                // The value depends on current field contents, so it changes whenever a property,
                // or an element of the NI contributions list, is changed after the object was
                // placed in a hash-based collection.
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
            // Yields an empty sequence, so validation through IValidatableObject never reports an
            // error for this type, whatever its fields hold. The method is an explicit interface
            // implementation, so it is reached only through an IValidatableObject reference, such
            // as from Validator.TryValidateObject.
            yield break;
        }
        /// <summary>
        /// StringEnumConverter together with the EnumMember values makes Json.NET write and read
        /// the status as the text "PENDING" or "PUBLISHED" instead of a number. The numbering
        /// starts at 1, so default(StatusEnum) is 0, which matches neither named member; an unset
        /// status is represented by a null Status property instead.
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
    }
}
