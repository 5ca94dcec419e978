using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.JRS.Infrastructure.Interfaces
{
    /// <summary>
    /// One job retention scheme claim as kept in the local claim store: its period, phase, totals,
    /// contact, the furloughed employees and the pay elements it was calculated from.
    /// </summary>
    public interface IStoredClaim
    {
        string _id { get; set; }
        string Description { get; set; }
        JrsPhasesEnum JrsPhase { get; set; }
        DateTime? DateFrom { get; set; }
        DateTime? DateTo { get; set; }
        double? TotalClaimable { get; set; }
        double? FurloughEarnings { get; set; }
        double? EmployersNI { get; set; }
        double? EmployersPension { get; set; }
        string ContactNumber { get; set; }
        string ContactName { get; set; }
        string SubmissionID { get; set; }
        bool ClaimSubmitted { get; set; }
        bool OpenClaim { get; set; }
        bool HasSavedDeductions { get; set; }
        bool HasSavedAssessment { get; set; }
        List<IFurloughEmployee> Employees { get; set; }
        List<IFurloughPayElement> PayElements { get; set; }
        IList<IEmploymentAllowanceClaim> EmploymentAllowance { get; set; }
        double? EmployersNIPriorEA { get; set; }
        DateTime? EmployeesLastPaidDate { get; set; }
        EmployeePaymentPeriod PaymentPeriod { get; set; }
        bool IsFirstClaim { get; set; }
    }

    /// <summary>
    /// Reads and writes the claims of one company's claim store.
    /// </summary>
    public interface IStoredClaimProvider
    {
        IResult<IList<IStoredClaim>> GetClaims();

        /// <summary>
        /// The claim still open for editing, if any.
        /// </summary>
        IResult<IStoredClaim> GetCurrentClaim();

        IResult UpsertClaim(IStoredClaim claim);

        IResult<bool> DeleteClaim(IStoredClaim claim);
    }

    /// <summary>
    /// Hands out the claim store kept in a folder.
    /// </summary>
    public interface IStorageService
    {
        IStoredClaimProvider GetClaimProvider(string folderPath);
    }
}
