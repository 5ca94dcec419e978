/*
 * Holds one P60 record as a plain, mutable object that travels between the client and a JSON
 * service. The DataContract and DataMember attributes fix each JSON key, and EmitDefaultValue =
 * false leaves null members out. StringEnumConverter writes Status as its EnumMember text, and
 * LowerCaseStringJsonConverter handles the three LowerCaseString ids. The constructor only copies
 * its optional arguments into the properties, with no computation or checks. Equals and
 * GetHashCode walk the same properties in the same order, so records that compare equal also hash
 * alike, as far as each member type's own equality allows. ToString and ToJson render the current
 * values, and validation reports nothing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using ESSClient.Helpers;

namespace ESSClient.Model
{
    /// <summary>
    /// P60
    /// </summary>
    [DataContract]
    public class P60 : IEquatable<P60>, IValidatableObject
    {
        /// <summary>
        /// Gets or Sets Status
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
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public StatusEnum? Status { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="P60" /> class.
        /// </summary>
        /// <param name="id">id.</param>
        /// <param name="employmentId">employmentId.</param>
        /// <param name="taxYearId">taxYearId.</param>
        /// <param name="taxYear">taxYear.</param>
        /// <param name="employeeForenames">employeeForenames.</param>
        /// <param name="employeeSurname">employeeSurname.</param>
        /// <param name="employmentPAYE">employmentPAYE.</param>
        /// <param name="employmentLine1">employmentLine1.</param>
        /// <param name="employmentLine2">employmentLine2.</param>
        /// <param name="employmentLine3">employmentLine3.</param>
        /// <param name="employmentLine4">employmentLine4.</param>
        /// <param name="employmentLine5">employmentLine5.</param>
        /// <param name="employmentCountry">employmentCountry.</param>
        /// <param name="employmentPostcode">employmentPostcode.</param>
        /// <param name="companyId">companyId.</param>
        /// <param name="companyLine1">companyLine1.</param>
        /// <param name="companyLine2">companyLine2.</param>
        /// <param name="companyLine3">companyLine3.</param>
        /// <param name="companyLine4">companyLine4.</param>
        /// <param name="companyLine5">companyLine5.</param>
        /// <param name="companyCountry">companyCountry.</param>
        /// <param name="companyPostcode">companyPostcode.</param>
        /// <param name="companyName">companyName.</param>
        /// <param name="companyPAYE">companyPAYE.</param>
        /// <param name="niNumber">niNumber.</param>
        /// <param name="payrollNumber">payrollNumber.</param>
        /// <param name="previousEmploymentPay">previousEmploymentPay.</param>
        /// <param name="previousEmploymentTaxDeducted">previousEmploymentTaxDeducted.</param>
        /// <param name="currentEmploymentPay">currentEmploymentPay.</param>
        /// <param name="currentEmploymentTaxDeducted">currentEmploymentTaxDeducted.</param>
        /// <param name="totalForYearEmploymentPay">totalForYearEmploymentPay.</param>
        /// <param name="totalForYearEmploymentTaxDeducted">totalForYearEmploymentTaxDeducted.</param>
        /// <param name="niContributions">niContributions.</param>
        /// <param name="maternity">maternity.</param>
        /// <param name="adoption">adoption.</param>
        /// <param name="paternity">paternity.</param>
        /// <param name="sharedParental">sharedParental.</param>
        /// <param name="bereavement">bereavement.</param>
        /// <param name="neonatal">neonatal.</param>
        /// <param name="studentLoanDeductions">studentLoanDeductions.</param>
        /// <param name="postgradLoanDeductions">postgradLoanDeductions.</param>
        /// <param name="finalTaxCode">finalTaxCode.</param>
        /// <param name="status">status.</param>
        /// <param name="updated">updated.</param>
        /// <param name="created">created.</param>
        /// <param name="publishedOn">publishedOn.</param>
        public P60(string id = default(string), LowerCaseString employmentId = default(LowerCaseString), LowerCaseString taxYearId = default(LowerCaseString), string taxYear = default(string), string employeeForenames = default(string), string employeeSurname = default(string), string employmentPAYE = default(string), string employmentLine1 = default(string), string employmentLine2 = default(string), string employmentLine3 = default(string), string employmentLine4 = default(string), string employmentLine5 = default(string), string employmentCountry = default(string), string employmentPostcode = default(string), LowerCaseString companyId = default(LowerCaseString), string companyLine1 = default(string), string companyLine2 = default(string), string companyLine3 = default(string), string companyLine4 = default(string), string companyLine5 = default(string), string companyCountry = default(string), string companyPostcode = default(string), string companyName = default(string), string companyPAYE = default(string), string niNumber = default(string), string payrollNumber = default(string), decimal? previousEmploymentPay = default(decimal?), decimal? previousEmploymentTaxDeducted = default(decimal?), decimal? currentEmploymentPay = default(decimal?), decimal? currentEmploymentTaxDeducted = default(decimal?), decimal? totalForYearEmploymentPay = default(decimal?), decimal? totalForYearEmploymentTaxDeducted = default(decimal?), List<NIContributions> niContributions = default(List<NIContributions>), decimal? maternity = default(decimal?), decimal? adoption = default(decimal?), decimal? paternity = default(decimal?), decimal? sharedParental = default(decimal?), decimal? bereavement = default(decimal?), decimal? neonatal = default(decimal?), decimal? studentLoanDeductions = default(decimal?), decimal? postgradLoanDeductions = default(decimal?), string finalTaxCode = default(string), StatusEnum? status = default(StatusEnum?), DateTime? updated = default(DateTime?), DateTime? created = default(DateTime?), DateTime? publishedOn = default(DateTime?))
        {
            // Each argument is stored exactly as passed, with no trimming, case change, format
            // check or range check. A null argument leaves its property null, and ToJson then
            // leaves that key out, because every member is marked EmitDefaultValue = false.
            // Calling new P60() with no arguments therefore gives a record whose properties are
            // all null.
            Id = id;
            // EmploymentId, TaxYearId and CompanyId take LowerCaseString rather than string. The
            // value is stored as given, and its JSON form comes from LowerCaseStringJsonConverter
            // through the property attributes, not from anything done in this constructor.
            EmploymentId = employmentId;
            // Parameter order matches the order used by ToString, Equals and GetHashCode. There
            // are 46 optional parameters, many of the same type, so named arguments keep a call
            // from silently shifting a value into the wrong property.
            TaxYearId = taxYearId;
            // TaxYear is a free string kept next to TaxYearId. Nothing here keeps the two
            // consistent, so a caller that changes one must set the other itself.
            TaxYear = taxYear;
            // Forenames and surname are stored apart. A record holding the full name in one field
            // and null in the other is not equal to one that splits the name across both.
            EmployeeForenames = employeeForenames;
            EmployeeSurname = employeeSurname;
            // EmploymentPAYE and CompanyPAYE are separate strings, and neither is derived from the
            // other. Equals treats a difference in either one as a different record.
            EmploymentPAYE = employmentPAYE;
            // The five employment address lines, the country and the postcode are independent
            // strings. An unused line stays null and is then dropped from the JSON instead of
            // being sent as an empty value, while an empty string is still written.
            EmploymentLine1 = employmentLine1;
            EmploymentLine2 = employmentLine2;
            EmploymentLine3 = employmentLine3;
            EmploymentLine4 = employmentLine4;
            EmploymentLine5 = employmentLine5;
            EmploymentCountry = employmentCountry;
            EmploymentPostcode = employmentPostcode;
            // CompanyId is the third LowerCaseString id. Like the other two, Equals compares it
            // first with == and then with its own Equals, so its equality rules come from the
            // LowerCaseString type.
            CompanyId = companyId;
            // The company address lines mirror the employment address lines but are independent of
            // them. Setting one block never fills in the other.
            CompanyLine1 = companyLine1;
            CompanyLine2 = companyLine2;
            CompanyLine3 = companyLine3;
            CompanyLine4 = companyLine4;
            CompanyLine5 = companyLine5;
            CompanyCountry = companyCountry;
            CompanyPostcode = companyPostcode;
            CompanyName = companyName;
            CompanyPAYE = companyPAYE;
            // NiNumber and PayrollNumber are kept verbatim. String comparison in Equals is ordinal
            // and case-sensitive, so values that differ only in letter case or spacing make two
            // records unequal.
            NiNumber = niNumber;
            PayrollNumber = payrollNumber;
            // Money amounts are decimal? so a missing figure (null) stays distinct from zero. Null
            // is left out of the JSON, but 0 is still written, since only null counts as the
            // default of decimal?.
            PreviousEmploymentPay = previousEmploymentPay;
            // Tax-deducted figures are signed decimals. Nothing here keeps them non-negative or
            // below the matching pay figure.
            PreviousEmploymentTaxDeducted = previousEmploymentTaxDeducted;
            CurrentEmploymentPay = currentEmploymentPay;
            CurrentEmploymentTaxDeducted = currentEmploymentTaxDeducted;
            // The year totals are stored exactly as supplied and are not computed from the
            // previous and current figures. For example, with previous pay 1000 and current pay
            // 2000, TotalForYearEmploymentPay is still whatever the caller passed, whether 3000 or
            // any other value.
            TotalForYearEmploymentPay = totalForYearEmploymentPay;
            TotalForYearEmploymentTaxDeducted = totalForYearEmploymentTaxDeducted;
            // The caller's list reference itself is kept, not a copy. Adding to, removing from or
            // reordering that list later therefore changes this record's Equals, GetHashCode,
            // ToJson and ToString results as well.
            NiContributions = niContributions;
            // Maternity, Adoption, Paternity, SharedParental, Bereavement and Neonatal are six
            // independent nullable amounts. None is derived from another or from the pay totals,
            // and each may be null on its own.
            Maternity = maternity;
            Adoption = adoption;
            Paternity = paternity;
            SharedParental = sharedParental;
            Bereavement = bereavement;
            Neonatal = neonatal;
            // StudentLoanDeductions and PostgradLoanDeductions are separate amounts. Nothing sums
            // them or relates them to pay or tax deducted.
            StudentLoanDeductions = studentLoanDeductions;
            PostgradLoanDeductions = postgradLoanDeductions;
            // FinalTaxCode is an unparsed string, and no tax code format is checked.
            FinalTaxCode = finalTaxCode;
            // Status stays null unless given, and it is then omitted from the JSON. When set, it
            // serializes through StringEnumConverter as the EnumMember text. The enum starts at 1,
            // so a numeric value of 0 would match no named member.
            Status = status;
            // Updated, Created and PublishedOn are stored as given. No order between them is
            // enforced, and PublishedOn is not tied here to Status being PUBLISHED.
            Updated = updated;
            Created = created;
            PublishedOn = publishedOn;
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
        /// Gets or Sets TaxYearId
        /// </summary>
        [DataMember(Name = "taxYearId", EmitDefaultValue = false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString TaxYearId { get; set; }

        /// <summary>
        /// Gets or Sets TaxYear
        /// </summary>
        [DataMember(Name = "taxYear", EmitDefaultValue = false)]
        public string TaxYear { get; set; }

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
        /// Gets or Sets EmploymentPAYE
        /// </summary>
        [DataMember(Name = "employmentPAYE", EmitDefaultValue = false)]
        public string EmploymentPAYE { get; set; }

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
        /// Gets or Sets EmploymentCountry
        /// </summary>
        [DataMember(Name = "employmentCountry", EmitDefaultValue = false)]
        public string EmploymentCountry { get; set; }

        /// <summary>
        /// Gets or Sets EmploymentPostcode
        /// </summary>
        [DataMember(Name = "employmentPostcode", EmitDefaultValue = false)]
        public string EmploymentPostcode { get; set; }

        /// <summary>
        /// Gets or Sets CompanyId
        /// </summary>
        [DataMember(Name = "companyId", EmitDefaultValue = false)]
        [JsonConverter(typeof(LowerCaseStringJsonConverter))]
        public LowerCaseString CompanyId { get; set; }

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
        /// Gets or Sets CompanyCountry
        /// </summary>
        [DataMember(Name = "companyCountry", EmitDefaultValue = false)]
        public string CompanyCountry { get; set; }

        /// <summary>
        /// Gets or Sets CompanyPostcode
        /// </summary>
        [DataMember(Name = "companyPostcode", EmitDefaultValue = false)]
        public string CompanyPostcode { get; set; }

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
        /// Gets or Sets NiNumber
        /// </summary>
        [DataMember(Name = "niNumber", EmitDefaultValue = false)]
        public string NiNumber { get; set; }

        /// <summary>
        /// Gets or Sets PayrollNumber
        /// </summary>
        [DataMember(Name = "payrollNumber", EmitDefaultValue = false)]
        public string PayrollNumber { get; set; }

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
        /// Gets or Sets NiContributions
        /// </summary>
        [DataMember(Name = "niContributions", EmitDefaultValue = false)]
        public List<NIContributions> NiContributions { get; set; }

        /// <summary>
        /// Gets or Sets Maternity
        /// </summary>
        [DataMember(Name = "maternity", EmitDefaultValue = false)]
        public decimal? Maternity { get; set; }

        /// <summary>
        /// Gets or Sets Adoption
        /// </summary>
        [DataMember(Name = "adoption", EmitDefaultValue = false)]
        public decimal? Adoption { get; set; }

        /// <summary>
        /// Gets or Sets Paternity
        /// </summary>
        [DataMember(Name = "paternity", EmitDefaultValue = false)]
        public decimal? Paternity { get; set; }

        /// <summary>
        /// Gets or Sets SharedParental
        /// </summary>
        [DataMember(Name = "sharedParental", EmitDefaultValue = false)]
        public decimal? SharedParental { get; set; }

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
        /// Gets or Sets StudentLoanDeductions
        /// </summary>
        [DataMember(Name = "studentLoanDeductions", EmitDefaultValue = false)]
        public decimal? StudentLoanDeductions { get; set; }

        /// <summary>
        /// Gets or Sets PostgradLoanDeductions
        /// </summary>
        [DataMember(Name = "postgradLoanDeductions", EmitDefaultValue = false)]
        public decimal? PostgradLoanDeductions { get; set; }

        /// <summary>
        /// Gets or Sets FinalTaxCode
        /// </summary>
        [DataMember(Name = "finalTaxCode", EmitDefaultValue = false)]
        public string FinalTaxCode { get; set; }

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
        /// Gets or Sets PublishedOn
        /// </summary>
        [DataMember(Name = "publishedOn", EmitDefaultValue = false)]
        public DateTime? PublishedOn { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // Builds a multi-line dump with one "Name: value" line per property, in constructor
            // order. The layout is not JSON and values are not quoted or escaped, so the text
            // cannot be read back into a P60.
            var sb = new StringBuilder();
            // Every line ends in a bare \n on every platform, not Environment.NewLine.
            sb.Append("class P60 {\n");
            // A null value goes through StringBuilder.Append(object), which appends nothing. A
            // missing Id therefore prints as "Id: " with an empty value, which looks the same as
            // an empty string.
            sb.Append("  Id: ").Append(Id).Append("\n");
            // LowerCaseString values are appended through their own ToString, so what appears here
            // depends on that type.
            sb.Append("  EmploymentId: ").Append(EmploymentId).Append("\n");
            sb.Append("  TaxYearId: ").Append(TaxYearId).Append("\n");
            sb.Append("  TaxYear: ").Append(TaxYear).Append("\n");
            sb.Append("  EmployeeForenames: ").Append(EmployeeForenames).Append("\n");
            sb.Append("  EmployeeSurname: ").Append(EmployeeSurname).Append("\n");
            sb.Append("  EmploymentPAYE: ").Append(EmploymentPAYE).Append("\n");
            sb.Append("  EmploymentLine1: ").Append(EmploymentLine1).Append("\n");
            sb.Append("  EmploymentLine2: ").Append(EmploymentLine2).Append("\n");
            sb.Append("  EmploymentLine3: ").Append(EmploymentLine3).Append("\n");
            sb.Append("  EmploymentLine4: ").Append(EmploymentLine4).Append("\n");
            sb.Append("  EmploymentLine5: ").Append(EmploymentLine5).Append("\n");
            sb.Append("  EmploymentCountry: ").Append(EmploymentCountry).Append("\n");
            sb.Append("  EmploymentPostcode: ").Append(EmploymentPostcode).Append("\n");
            sb.Append("  CompanyId: ").Append(CompanyId).Append("\n");
            sb.Append("  CompanyLine1: ").Append(CompanyLine1).Append("\n");
            sb.Append("  CompanyLine2: ").Append(CompanyLine2).Append("\n");
            sb.Append("  CompanyLine3: ").Append(CompanyLine3).Append("\n");
            sb.Append("  CompanyLine4: ").Append(CompanyLine4).Append("\n");
            sb.Append("  CompanyLine5: ").Append(CompanyLine5).Append("\n");
            sb.Append("  CompanyCountry: ").Append(CompanyCountry).Append("\n");
            sb.Append("  CompanyPostcode: ").Append(CompanyPostcode).Append("\n");
            sb.Append("  CompanyName: ").Append(CompanyName).Append("\n");
            sb.Append("  CompanyPAYE: ").Append(CompanyPAYE).Append("\n");
            sb.Append("  NiNumber: ").Append(NiNumber).Append("\n");
            sb.Append("  PayrollNumber: ").Append(PayrollNumber).Append("\n");
            // Nullable decimals and DateTimes are boxed and formatted by ToString under the
            // current thread culture. For example, 1234.5 may print as "1234.5" or "1234,5", and
            // dates change layout with the culture too.
            sb.Append("  PreviousEmploymentPay: ").Append(PreviousEmploymentPay).Append("\n");
            sb.Append("  PreviousEmploymentTaxDeducted: ").Append(PreviousEmploymentTaxDeducted).Append("\n");
            sb.Append("  CurrentEmploymentPay: ").Append(CurrentEmploymentPay).Append("\n");
            sb.Append("  CurrentEmploymentTaxDeducted: ").Append(CurrentEmploymentTaxDeducted).Append("\n");
            sb.Append("  TotalForYearEmploymentPay: ").Append(TotalForYearEmploymentPay).Append("\n");
            sb.Append("  TotalForYearEmploymentTaxDeducted: ").Append(TotalForYearEmploymentTaxDeducted).Append("\n");
            // Only the list's own ToString is called, which for List<T> gives the type name, not
            // the entries. The individual NIContributions items are never shown.
            sb.Append("  NiContributions: ").Append(NiContributions).Append("\n");
            sb.Append("  Maternity: ").Append(Maternity).Append("\n");
            sb.Append("  Adoption: ").Append(Adoption).Append("\n");
            sb.Append("  Paternity: ").Append(Paternity).Append("\n");
            sb.Append("  SharedParental: ").Append(SharedParental).Append("\n");
            sb.Append("  Bereavement: ").Append(Bereavement).Append("\n");
            sb.Append("  Neonatal: ").Append(Neonatal).Append("\n");
            sb.Append("  StudentLoanDeductions: ").Append(StudentLoanDeductions).Append("\n");
            sb.Append("  PostgradLoanDeductions: ").Append(PostgradLoanDeductions).Append("\n");
            sb.Append("  FinalTaxCode: ").Append(FinalTaxCode).Append("\n");
            // Status prints the enum member name, such as PENDING, which here matches its JSON
            // text. An unset Status prints as empty.
            sb.Append("  Status: ").Append(Status).Append("\n");
            sb.Append("  Updated: ").Append(Updated).Append("\n");
            sb.Append("  Created: ").Append(Created).Append("\n");
            sb.Append("  PublishedOn: ").Append(PublishedOn).Append("\n");
            // The result always starts with "class P60 {" and ends with "}" plus a newline, even
            // when every property is null.
            sb.Append("}\n");
            return sb.ToString();
        }
  
        /// <summary>
        /// Returns the JSON string presentation of the object
        /// </summary>
        /// <returns>JSON string presentation of the object</returns>
        public virtual string ToJson()
        {
            // Serializes the current state with Newtonsoft.Json, using indented output and any
            // global JsonConvert default settings. DataMember names give the keys, null members
            // are left out, Status is written as its EnumMember text, and the three ids go through
            // LowerCaseStringJsonConverter. The method is virtual, so a derived class can replace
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
            // Routes object comparison to the typed overload. The "as" cast yields null for a null
            // argument or for an unrelated type, and the typed Equals turns that into false.
            return this.Equals(input as P60);
        }

        /// <summary>
        /// Returns true if P60 instances are equal
        /// </summary>
        /// <param name="input">Instance of P60 to be compared</param>
        /// <returns>Boolean</returns>
        public bool Equals(P60 input)
        {
            // A null argument returns false. There is no shortcut for the same reference, so
            // comparing an object with itself still walks every property.
            if (input == null)
                return false;

            // Each property is matched with a == b || (a != null && a.Equals(b)): two nulls match,
            // and a null against a value does not. Strings compare ordinally, decimals by value so
            // 1.0 equals 1.00, and DateTime comparison ignores Kind. NiContributions uses
            // SequenceEqual in order, so two empty lists match, an empty list and null do not, and
            // [a, b] differs from [b, a]. A property added to the class must be added here and to
            // GetHashCode in the same way.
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
                    this.TaxYearId == input.TaxYearId ||
                    (this.TaxYearId != null &&
                    this.TaxYearId.Equals(input.TaxYearId))
                ) && 
                (
                    this.TaxYear == input.TaxYear ||
                    (this.TaxYear != null &&
                    this.TaxYear.Equals(input.TaxYear))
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
                    this.EmploymentPAYE == input.EmploymentPAYE ||
                    (this.EmploymentPAYE != null &&
                    this.EmploymentPAYE.Equals(input.EmploymentPAYE))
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
                    this.EmploymentCountry == input.EmploymentCountry ||
                    (this.EmploymentCountry != null &&
                    this.EmploymentCountry.Equals(input.EmploymentCountry))
                ) && 
                (
                    this.EmploymentPostcode == input.EmploymentPostcode ||
                    (this.EmploymentPostcode != null &&
                    this.EmploymentPostcode.Equals(input.EmploymentPostcode))
                ) && 
                (
                    this.CompanyId == input.CompanyId ||
                    (this.CompanyId != null &&
                    this.CompanyId.Equals(input.CompanyId))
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
                    this.CompanyCountry == input.CompanyCountry ||
                    (this.CompanyCountry != null &&
                    this.CompanyCountry.Equals(input.CompanyCountry))
                ) && 
                (
                    this.CompanyPostcode == input.CompanyPostcode ||
                    (this.CompanyPostcode != null &&
                    this.CompanyPostcode.Equals(input.CompanyPostcode))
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
                    this.NiNumber == input.NiNumber ||
                    (this.NiNumber != null &&
                    this.NiNumber.Equals(input.NiNumber))
                ) && 
                (
                    this.PayrollNumber == input.PayrollNumber ||
                    (this.PayrollNumber != null &&
                    this.PayrollNumber.Equals(input.PayrollNumber))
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
                    this.TotalForYearEmploymentPay == input.TotalForYearEmploymentPay ||
                    (this.TotalForYearEmploymentPay != null &&
                    this.TotalForYearEmploymentPay.Equals(input.TotalForYearEmploymentPay))
                ) && 
                (
                    this.TotalForYearEmploymentTaxDeducted == input.TotalForYearEmploymentTaxDeducted ||
                    (this.TotalForYearEmploymentTaxDeducted != null &&
                    this.TotalForYearEmploymentTaxDeducted.Equals(input.TotalForYearEmploymentTaxDeducted))
                ) && 
                (
                    this.NiContributions == input.NiContributions ||
                    this.NiContributions != null &&
                    input.NiContributions != null &&
                    this.NiContributions.SequenceEqual(input.NiContributions)
                ) && 
                (
                    this.Maternity == input.Maternity ||
                    (this.Maternity != null &&
                    this.Maternity.Equals(input.Maternity))
                ) && 
                (
                    this.Adoption == input.Adoption ||
                    (this.Adoption != null &&
                    this.Adoption.Equals(input.Adoption))
                ) && 
                (
                    this.Paternity == input.Paternity ||
                    (this.Paternity != null &&
                    this.Paternity.Equals(input.Paternity))
                ) && 
                (
                    this.SharedParental == input.SharedParental ||
                    (this.SharedParental != null &&
                    this.SharedParental.Equals(input.SharedParental))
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
                    this.StudentLoanDeductions == input.StudentLoanDeductions ||
                    (this.StudentLoanDeductions != null &&
                    this.StudentLoanDeductions.Equals(input.StudentLoanDeductions))
                ) && 
                (
                    this.PostgradLoanDeductions == input.PostgradLoanDeductions ||
                    (this.PostgradLoanDeductions != null &&
                    this.PostgradLoanDeductions.Equals(input.PostgradLoanDeductions))
                ) && 
                (
                    this.FinalTaxCode == input.FinalTaxCode ||
                    (this.FinalTaxCode != null &&
                    this.FinalTaxCode.Equals(input.FinalTaxCode))
                ) && 
                (
                    this.Status == input.Status ||
                    (this.Status != null &&
                    this.Status.Equals(input.Status))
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
                    this.PublishedOn == input.PublishedOn ||
                    (this.PublishedOn != null &&
                    this.PublishedOn.Equals(input.PublishedOn))
                );
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>Hash code</returns>
        public override int GetHashCode()
        {
            // unchecked lets the repeated multiply-and-add wrap around int instead of throwing
            // OverflowException, even if the project turns on overflow checking. Wrapping is
            // expected after only a few fields.
            unchecked // Overflow is fine, just wrap
            {
                // Starts from 41 and, for each non-null property in the order Equals uses, sets
                // hash = hash * 59 + fieldHash. With nothing set, the result is 41. With only Id
                // set, it is 41 * 59 + Id.GetHashCode(), which is 2419 + Id.GetHashCode().
                int hashCode = 41;
                // Null properties are skipped entirely rather than mixed in as zero. Records
                // holding the same value in different fields can therefore collide: only TaxYear =
                // "x" and only EmployeeForenames = "x" both give 2419 plus the hash of "x". Equals
                // still tells them apart.
                if (this.Id != null)
                    hashCode = hashCode * 59 + this.Id.GetHashCode();
                // This relies on LowerCaseString.GetHashCode agreeing with its Equals. Otherwise,
                // records that Equals calls equal could hash differently.
                if (this.EmploymentId != null)
                    hashCode = hashCode * 59 + this.EmploymentId.GetHashCode();
                if (this.TaxYearId != null)
                    hashCode = hashCode * 59 + this.TaxYearId.GetHashCode();
                // String hash codes are not guaranteed to stay the same across processes or
                // runtime versions. This value is only meaningful in memory and should not be
                // stored or sent.
                if (this.TaxYear != null)
                    hashCode = hashCode * 59 + this.TaxYear.GetHashCode();
                if (this.EmployeeForenames != null)
                    hashCode = hashCode * 59 + this.EmployeeForenames.GetHashCode();
                if (this.EmployeeSurname != null)
                    hashCode = hashCode * 59 + this.EmployeeSurname.GetHashCode();
                if (this.EmploymentPAYE != null)
                    hashCode = hashCode * 59 + this.EmploymentPAYE.GetHashCode();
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
                if (this.EmploymentCountry != null)
                    hashCode = hashCode * 59 + this.EmploymentCountry.GetHashCode();
                if (this.EmploymentPostcode != null)
                    hashCode = hashCode * 59 + this.EmploymentPostcode.GetHashCode();
                if (this.CompanyId != null)
                    hashCode = hashCode * 59 + this.CompanyId.GetHashCode();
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
                if (this.CompanyCountry != null)
                    hashCode = hashCode * 59 + this.CompanyCountry.GetHashCode();
                if (this.CompanyPostcode != null)
                    hashCode = hashCode * 59 + this.CompanyPostcode.GetHashCode();
                if (this.CompanyName != null)
                    hashCode = hashCode * 59 + this.CompanyName.GetHashCode();
                if (this.CompanyPAYE != null)
                    hashCode = hashCode * 59 + this.CompanyPAYE.GetHashCode();
                if (this.NiNumber != null)
                    hashCode = hashCode * 59 + this.NiNumber.GetHashCode();
                if (this.PayrollNumber != null)
                    hashCode = hashCode * 59 + this.PayrollNumber.GetHashCode();
                // Nullable decimal values hash through their underlying value, so amounts that
                // compare equal, such as 1.0 and 1.00, also hash alike.
                if (this.PreviousEmploymentPay != null)
                    hashCode = hashCode * 59 + this.PreviousEmploymentPay.GetHashCode();
                if (this.PreviousEmploymentTaxDeducted != null)
                    hashCode = hashCode * 59 + this.PreviousEmploymentTaxDeducted.GetHashCode();
                if (this.CurrentEmploymentPay != null)
                    hashCode = hashCode * 59 + this.CurrentEmploymentPay.GetHashCode();
                if (this.CurrentEmploymentTaxDeducted != null)
                    hashCode = hashCode * 59 + this.CurrentEmploymentTaxDeducted.GetHashCode();
                if (this.TotalForYearEmploymentPay != null)
                    hashCode = hashCode * 59 + this.TotalForYearEmploymentPay.GetHashCode();
                if (this.TotalForYearEmploymentTaxDeducted != null)
                    hashCode = hashCode * 59 + this.TotalForYearEmploymentTaxDeducted.GetHashCode();
                // The list is folded with its own seed of 41 and the same *59 step, so element
                // order changes the hash just as it changes SequenceEqual. An empty list
                // contributes 41, giving 41 * 59 + 41 = 2460 when it is the only non-null
                // property. A null element hashes as 0 through
                // EqualityComparer<NIContributions>.Default.
                if (this.NiContributions != null)
                    hashCode = hashCode * 59 + this.NiContributions.Aggregate(41, (h, c) => h * 59 + EqualityComparer<NIContributions>.Default.GetHashCode(c));
                if (this.Maternity != null)
                    hashCode = hashCode * 59 + this.Maternity.GetHashCode();
                if (this.Adoption != null)
                    hashCode = hashCode * 59 + this.Adoption.GetHashCode();
                if (this.Paternity != null)
                    hashCode = hashCode * 59 + this.Paternity.GetHashCode();
                if (this.SharedParental != null)
                    hashCode = hashCode * 59 + this.SharedParental.GetHashCode();
                if (this.Bereavement != null)
                    hashCode = hashCode * 59 + this.Bereavement.GetHashCode();
                if (this.Neonatal != null)
                    hashCode = hashCode * 59 + this.Neonatal.GetHashCode();
                if (this.StudentLoanDeductions != null)
                    hashCode = hashCode * 59 + this.StudentLoanDeductions.GetHashCode();
                if (this.PostgradLoanDeductions != null)
                    hashCode = hashCode * 59 + this.PostgradLoanDeductions.GetHashCode();
                if (this.FinalTaxCode != null)
                    hashCode = hashCode * 59 + this.FinalTaxCode.GetHashCode();
                // Status hashes through its underlying enum value, so PENDING (1) and PUBLISHED
                // (2) contribute different amounts.
                if (this.Status != null)
                    hashCode = hashCode * 59 + this.Status.GetHashCode();
                // DateTime hashing, like its equality, uses the tick count and ignores Kind. A Utc
                // and a Local value with the same ticks therefore hash the same.
                if (this.Updated != null)
                    hashCode = hashCode * 59 + this.Updated.GetHashCode();
                if (this.Created != null)
                    hashCode = hashCode * 59 + this.Created.GetHashCode();
                if (this.PublishedOn != null)
                    hashCode = hashCode * 59 + this.PublishedOn.GetHashCode();
                // All properties are settable, so the hash changes whenever any field, or the
                // shared NiContributions list, changes. A P60 must not be altered while it is a
                // dictionary key or a hash set member, or lookups will no longer find it.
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
            // This is an explicit implementation, reachable only through an IValidatableObject
            // reference such as the one Validator uses. It returns an empty sequence, so no field
            // is required and no range, format or total is ever reported as invalid.
            yield break;
        }
    }
}
