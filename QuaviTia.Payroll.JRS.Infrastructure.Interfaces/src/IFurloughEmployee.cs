using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.JRS.Infrastructure.Interfaces
{
    /// <summary>
    /// A furloughed employee of a claim with their pay figures and pay history. Every property is
    /// settable: the stored form copies them all by reflection.
    /// </summary>
    public interface IFurloughEmployee
    {
        IClientIdentifier UID { get; set; }
        IClientIdentifier Parent { get; set; }
        ICollection<IPropertyValidator> Validators { get; set; }
        int Reference { get; set; }
        string PayrollId { get; set; }
        string WorksNumber { get; set; }
        string Forename { get; set; }
        string Surname { get; set; }
        DateTime? StartDate { get; set; }
        DateTime? LeaveDate { get; set; }
        string NiNumber { get; set; }
        EmploymentTypes EmploymentType { get; set; }
        EmployeePaymentPeriod PaymentPeriod { get; set; }
        string DepartmentName { get; set; }
        string CostCentreName { get; set; }
        FurloughCategories FurloughCategory { get; set; }
        double? AverageEarnings { get; set; }
        double? TotalEarnings { get; set; }
        double? FurloughEarnings { get; set; }
        double? PensionQualifyingEarnings { get; set; }
        double? EmployersNI { get; set; }
        double? EmployersPension { get; set; }
        double? EmployerFunded { get; set; }
        double? HmrcFunded { get; set; }
        DateTime? DateLetterSent { get; set; }
        Dictionary<DateTime, double?> EmployersNiByTaxYear { get; set; }
        ICollection<IAssessmentPay> EarningsHistories { get; set; }
        ICollection<IAssessmentPay> PensionEarningsHistories { get; set; }
        ICollection<IExtraPay> ExtraPayments { get; set; }
        double ClaimNormalHoursWorked { get; set; }
        double ClaimActualHoursWorked { get; set; }
        ICollection<ITaxPeriodEntry> TaxPeriods { get; set; }
        NICategory NiCategory { get; set; }
        DateTime? FirstClaim { get; set; }
    }

    /// <summary>
    /// A pay element (payment or deduction) that a claim takes into account.
    /// </summary>
    public interface IFurloughPayElement
    {
        PayElementCategories Category { get; set; }
        int Reference { get; set; }
        string Description { get; set; }
        PayElementTypes PayElementType { get; set; }
        bool IsSalarySacrifice { get; set; }
        bool AutoEnrolmentFlag { get; set; }
    }

    /// <summary>
    /// Earnings of one pay date used to assess an employee's reference pay.
    /// </summary>
    public interface IAssessmentPay
    {
        int EmployeeReference { get; set; }
        DateTime? ProcessDate { get; set; }
        double Earnings { get; set; }
    }

    /// <summary>
    /// Partial and top-up pay of one tax period of a furloughed employee.
    /// </summary>
    public interface IExtraPay
    {
        int EmployeeReference { get; set; }
        double? PartialPay { get; set; }
        double? TopUpPay { get; set; }
        int TaxPeriod { get; set; }
        DateTime? TaxPeriodStart { get; set; }
        DateTime? TaxPeriodEnd { get; set; }
        DateTime? UnfurloughedPeriodStart { get; set; }
        DateTime? UnfurloughedPeriodEnd { get; set; }
        int? FurloughDays { get; set; }
        bool IsFullPeriod { get; set; }
        EmployeePaymentPeriod PaymentFrequency { get; set; }
        int NonFurloughedDaysInPeriod { get; set; }
        double? NormalHoursWorked { get; set; }
        double? ActualHoursWorked { get; set; }
    }

    /// <summary>
    /// The furlough figures of one tax period of a claim.
    /// </summary>
    public interface ITaxPeriodEntry
    {
        DateTime Start { get; set; }
        DateTime End { get; set; }
        DateTime StartOfTaxYear { get; set; }
        int? FurloughDays { get; set; }
        int DaysIn28DayMonth { get; set; }
        int DaysIn30DayMonth { get; set; }
        int DaysIn31DayMonth { get; set; }
        double NormalHoursWorked { get; set; }
        double ActualHoursWorked { get; set; }
        double FurloughValue { get; set; }
        double FurloughPensionValue { get; set; }
        double PartialPayment { get; set; }
        double TopUpPayment { get; set; }
        bool IsFullPeriod { get; set; }
        int PeriodNumber { get; set; }
        bool Week53 { get; set; }
    }

    /// <summary>
    /// The employment allowance used in one tax year, which reduces the employer's NI claimed.
    /// </summary>
    public interface IEmploymentAllowanceClaim
    {
        DateTime TaxYearEnding { get; set; }
        double EmploymentAllowanceUsed { get; set; }
    }
}
