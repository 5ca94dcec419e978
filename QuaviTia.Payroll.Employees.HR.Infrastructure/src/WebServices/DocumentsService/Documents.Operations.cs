using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService
{
    // The models of the documents operations this product calls that no file holds, written from
    // the mappings that read and fill them.

    /// <summary>
    /// The employee's gender
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum Gender
    {
        Male = 0,
        Female = 1
    }

    /// <summary>
    /// The employee's bank account
    /// </summary>
    public class Bank
    {
        [JsonPropertyName("Id")]
        public System.Guid Id { get; set; }

        [JsonPropertyName("BankName")]
        public string BankName { get; set; }

        [JsonPropertyName("BankAccName")]
        public string BankAccName { get; set; }

        [JsonPropertyName("BankAccNumber")]
        public string BankAccNumber { get; set; }

        [JsonPropertyName("BankSortCode")]
        public string BankSortCode { get; set; }
    }

    /// <summary>
    /// The employee's rate of pay and the period it is for
    /// </summary>
    public class RateOfPay
    {
        [JsonPropertyName("RateValue")]
        public double? RateValue { get; set; }

        [JsonPropertyName("RatePeriod")]
        public RateOfPayRatePeriod? RatePeriod { get; set; }
    }

    /// <summary>
    /// The employee's contracted hours and the period they are for
    /// </summary>
    public class ContractedHours
    {
        [JsonPropertyName("HoursValue")]
        public double? HoursValue { get; set; }

        [JsonPropertyName("HoursPeriod")]
        public ContractedHoursHoursPeriod? HoursPeriod { get; set; }
    }

    /// <summary>
    /// A payment line of a payslip
    /// </summary>
    public class Payments
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Hours")]
        public double? Hours { get; set; }

        [JsonPropertyName("Rate")]
        public double? Rate { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }

    /// <summary>
    /// A deduction line of a payslip
    /// </summary>
    public class Deductions
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Hours")]
        public double? Hours { get; set; }

        [JsonPropertyName("Rate")]
        public double? Rate { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }

    /// <summary>
    /// An attachment of earnings line of a payslip
    /// </summary>
    public class Attachments
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }

    /// <summary>
    /// A loan line of a payslip
    /// </summary>
    public class Loans
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }

    /// <summary>
    /// A payment line of a payslip to update
    /// </summary>
    public class Payments2
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Hours")]
        public double? Hours { get; set; }

        [JsonPropertyName("Rate")]
        public double? Rate { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }

    /// <summary>
    /// A deduction line of a payslip to update
    /// </summary>
    public class Deductions2
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Hours")]
        public double? Hours { get; set; }

        [JsonPropertyName("Rate")]
        public double? Rate { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }

    /// <summary>
    /// An attachment of earnings line of a payslip to update
    /// </summary>
    public class Attachments2
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }

    /// <summary>
    /// A loan line of a payslip to update
    /// </summary>
    public class Loans2
    {
        [JsonPropertyName("Description")]
        public string Description { get; set; }

        [JsonPropertyName("Total")]
        public double? Total { get; set; }
    }
}
