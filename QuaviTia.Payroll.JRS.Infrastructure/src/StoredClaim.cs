using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    /// <summary>
    /// Uses a local storage implementation of the claim entity to store and persist claims to a local client machine
    /// </summary>
    /// <remarks>DO NOT CHANGE THIS CLASS IN ANY WAY AS IT WILL INVALIDATE THE STORE OF LOCAL CLAIMS</remarks>
    public class StoredClaim : IStoredClaim
    {
        /// <summary>
        /// Document key. It is set to a new GUID string when a claim is saved without one.
        /// </summary>
        public string _id { get; set; }
        public string Description { get; set; }
        public JrsPhasesEnum JrsPhase { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public double? TotalClaimable { get; set; }
        public double? FurloughEarnings { get; set; }
        public double? EmployersNI { get; set; }
        public double? EmployersPension { get; set; }
        public string ContactNumber { get; set; }
        public string ContactName { get; set; }
        public string SubmissionID { get; set; }
        public Boolean ClaimSubmitted { get; set; }
        /// <summary>
        /// At most one claim is meant to be open. Saving closes all the others first.
        /// </summary>
        public Boolean OpenClaim { get; set; }
        public Boolean HasSavedDeductions { get; set; }
        public Boolean HasSavedAssessment { get; set; }
        /// <summary>
        /// Interface-typed lists are turned into documents by the mapper's type registrations, not
        /// by default mapping.
        /// </summary>
        public List<IFurloughEmployee> Employees { get; set; }
        public List<IFurloughPayElement> PayElements { get; set; }
        public IList<IEmploymentAllowanceClaim> EmploymentAllowance { get; set; }
        public double? EmployersNIPriorEA { get; set; }
        public DateTime? EmployeesLastPaidDate { get; set; }
        public EmployeePaymentPeriod PaymentPeriod { get; set; }
        /// <summary>
        /// Assembly version at save time. Open claims whose stamp differs from the running version
        /// are deleted when the current claim is loaded.
        /// </summary>
        public String VersionStamp { get; set; }
        public Boolean IsFirstClaim { get; set; }
    }
}
