/*
 * Carries new figures for one pay period of an employment for an update call. It holds the same
 * forty fields as CreateWageVerificationPayrollRequest without Id, in the same order. The
 * constructor copies each argument into its property unchecked, leaving any not passed null. No
 * total is worked out from the others, so every figure goes out as the caller gave it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace QuaviTia.Payroll.WageVerification.Infrastructure.Services
{
    /// <summary>
    /// New figures of one pay period of an employment.
    /// </summary>
    public class UpdateWageVerificationPayrollRequest
    {
        /// <summary>
        /// How often the employee is paid; read from the payroll's payment period by name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum PayFrequencyEnum
        {
            /// <summary>
            /// Each member goes out as its EnumMember text, so Annually is written "ANNUALLY".
            /// ToEnum matches "annually" or "ANNUALLY" to it and returns null for text like
            /// "Quarterly". Nested here, it is its own type, so a value from the create request's
            /// enum needs a cast by number or a round trip through its name. The cast works while
            /// both orders match (Annually is 4 in each).
            /// </summary>
            [EnumMember(Value = "WEEKLY")] Weekly,
            [EnumMember(Value = "FORTNIGHTLY")] Fortnightly,
            [EnumMember(Value = "FOUR_WEEKLY")] FourWeekly,
            [EnumMember(Value = "MONTHLY")] Monthly,
            [EnumMember(Value = "ANNUALLY")] Annually
        }

        /// <summary>
        /// Arguments copied positionally from a create call shift one place, since id is gone. Most
        /// neighbouring parameters are decimal? values, so the shift compiles and puts each figure
        /// under the wrong name; name them.
        /// </summary>
        public UpdateWageVerificationPayrollRequest(
            string firstName = default(string),
            string surname = default(string),
            DateTime? employmentStartDate = default(DateTime?),
            string niNumber = default(string),
            PayFrequencyEnum? payFrequency = default(PayFrequencyEnum?),
            DateTime? payDate = default(DateTime?),
            DateTime? periodStart = default(DateTime?),
            DateTime? periodEnd = default(DateTime?),
            string currency = default(string),
            decimal? grossBasicAnnual = default(decimal?),
            decimal? rollingGrossAnnual = default(decimal?),
            decimal? rollingNetAnnual = default(decimal?),
            decimal? grossEarnings = default(decimal?),
            decimal? grossVariableEarnings = default(decimal?),
            decimal? totalTaxableEarnings = default(decimal?),
            decimal? taxDeduction = default(decimal?),
            decimal? nationalInsuranceDeduction = default(decimal?),
            decimal? studentLoanDeduction = default(decimal?),
            decimal? pensionDeduction = default(decimal?),
            decimal? reimbursementsAllowances = default(decimal?),
            decimal? totalDeductions = default(decimal?),
            decimal? netEarnings = default(decimal?),
            List<FactoredPayElement> factoredPayments = default(List<FactoredPayElement>),
            List<PayElement> payments = default(List<PayElement>),
            List<PayElement> deductions = default(List<PayElement>),
            bool? isAdvanced = default(bool?),
            decimal? periodsAdvanced = default(decimal?),
            decimal? totalSalarySacrificeAmount = default(decimal?),
            decimal? totalBIK = default(decimal?),
            decimal? postGraduateLoanDeduction = default(decimal?),
            decimal? totalAEODeductions = default(decimal?),
            decimal? loanRepayments = default(decimal?),
            decimal? statutoryParentalPayments = default(decimal?),
            decimal? statutorySickPay = default(decimal?),
            decimal? ytdTaxableEarnings = default(decimal?),
            decimal? ytdGrossIncome = default(decimal?),
            decimal? ytdNetIncome = default(decimal?),
            bool? isDirector = default(bool?),
            string taxCode = default(string),
            string paymentMethod = default(string))
        {
            // Each assignment is a plain copy, so the order of these lines does not matter.
            FirstName = firstName;
            Surname = surname;
            EmploymentStartDate = employmentStartDate;
            NiNumber = niNumber;
            // Null when left out, not Weekly.
            PayFrequency = payFrequency;
            PayDate = payDate;
            // Stored as given; nothing checks PeriodStart against PeriodEnd.
            PeriodStart = periodStart;
            PeriodEnd = periodEnd;
            // A plain string with no check on its form.
            Currency = currency;
            GrossBasicAnnual = grossBasicAnnual;
            RollingGrossAnnual = rollingGrossAnnual;
            RollingNetAnnual = rollingNetAnnual;
            GrossEarnings = grossEarnings;
            GrossVariableEarnings = grossVariableEarnings;
            TotalTaxableEarnings = totalTaxableEarnings;
            TaxDeduction = taxDeduction;
            NationalInsuranceDeduction = nationalInsuranceDeduction;
            StudentLoanDeduction = studentLoanDeduction;
            PensionDeduction = pensionDeduction;
            ReimbursementsAllowances = reimbursementsAllowances;
            // Kept as given: with GrossEarnings 2000 and TotalDeductions 450, NetEarnings stays
            // whatever was passed, which need not be 1550.
            TotalDeductions = totalDeductions;
            NetEarnings = netEarnings;
            // The lists are held as the caller's own objects, so lines added after construction
            // are sent too; each is null when not passed.
            FactoredPayments = factoredPayments;
            Payments = payments;
            // Deductions holds PayElement lines just like Payments; only FactoredPayments uses the
            // subclass with Multiplier.
            Deductions = deductions;
            IsAdvanced = isAdvanced;
            // A decimal, so a value such as 1.5 is kept as given, with no check against
            // IsAdvanced.
            PeriodsAdvanced = periodsAdvanced;
            TotalSalarySacrificeAmount = totalSalarySacrificeAmount;
            TotalBIK = totalBIK;
            PostGraduateLoanDeduction = postGraduateLoanDeduction;
            TotalAEODeductions = totalAEODeductions;
            LoanRepayments = loanRepayments;
            StatutoryParentalPayments = statutoryParentalPayments;
            StatutorySickPay = statutorySickPay;
            // The year-to-date totals sit beside the period figures with nothing linking them.
            YtdTaxableEarnings = ytdTaxableEarnings;
            YtdGrossIncome = ytdGrossIncome;
            YtdNetIncome = ytdNetIncome;
            // Nullable, so null, true and false stay distinct.
            IsDirector = isDirector;
            TaxCode = taxCode;
            // A plain string, like TaxCode and Currency, stored without checks.
            PaymentMethod = paymentMethod;
        }

        /// <summary>
        /// Unlike the create request, this one has no Id property.
        /// </summary>
        public string FirstName { get; set; }

        public string Surname { get; set; }

        public DateTime? EmploymentStartDate { get; set; }

        public string NiNumber { get; set; }

        public PayFrequencyEnum? PayFrequency { get; set; }

        public DateTime? PayDate { get; set; }

        public DateTime? PeriodStart { get; set; }

        public DateTime? PeriodEnd { get; set; }

        public string Currency { get; set; }

        public decimal? GrossBasicAnnual { get; set; }

        public decimal? RollingGrossAnnual { get; set; }

        public decimal? RollingNetAnnual { get; set; }

        public decimal? GrossEarnings { get; set; }

        public decimal? GrossVariableEarnings { get; set; }

        public decimal? TotalTaxableEarnings { get; set; }

        public decimal? TaxDeduction { get; set; }

        public decimal? NationalInsuranceDeduction { get; set; }

        public decimal? StudentLoanDeduction { get; set; }

        public decimal? PensionDeduction { get; set; }

        public decimal? ReimbursementsAllowances { get; set; }

        public decimal? TotalDeductions { get; set; }

        public decimal? NetEarnings { get; set; }

        public List<FactoredPayElement> FactoredPayments { get; set; }

        public List<PayElement> Payments { get; set; }

        public List<PayElement> Deductions { get; set; }

        public bool? IsAdvanced { get; set; }

        public decimal? PeriodsAdvanced { get; set; }

        public decimal? TotalSalarySacrificeAmount { get; set; }

        public decimal? TotalBIK { get; set; }

        public decimal? PostGraduateLoanDeduction { get; set; }

        public decimal? TotalAEODeductions { get; set; }

        public decimal? LoanRepayments { get; set; }

        public decimal? StatutoryParentalPayments { get; set; }

        public decimal? StatutorySickPay { get; set; }

        public decimal? YtdTaxableEarnings { get; set; }

        public decimal? YtdGrossIncome { get; set; }

        public decimal? YtdNetIncome { get; set; }

        public bool? IsDirector { get; set; }

        public string TaxCode { get; set; }

        public string PaymentMethod { get; set; }
    }
}
