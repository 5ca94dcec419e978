/*
 * Holds one employee's line within a ClaimSubmissionDTO. EmployeeClaimProfile maps it to and from
 * the domain EmployeeClaim.
 */
using System;

namespace QuaviTia.Payroll.JRS.Presentation
{
    public class EmployeeClaimDTO
    {
        public string Forename { get; set; }

        public string Surname { get; set; }

        /// <summary>
        /// This is computed and read-only. C# treats a null part as empty, so Forename "Ann" with a
        /// null Surname gives "Ann " with a trailing space.
        /// </summary>
        public string FullName
        {
            get
            {
                return Forename + " " + Surname;
            }
        }

        public string NiNumber { get; set; }

        public DateTime? EmployeeDateFrom { get; set; }

        public DateTime? EmployeeDateTo { get; set; }

        public double? HmrcFundedAmount { get; set; }

        public double? EmployerFundedAmount { get; set; }

        public int Reference { get; set; }

        public double? NormalHours { get; set; }

        public double? ActualHours { get; set; }

        public string PayrollId { get; set; }
    }
}
