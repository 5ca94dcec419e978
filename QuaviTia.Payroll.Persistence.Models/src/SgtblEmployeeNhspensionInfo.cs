/*
 * Holds pension scheme details for one employee, reached from SgtblEmployeeDetails through a
 * single navigation and pointing back through ReferenceNavigation.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeGARRADEXPensionInfo
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class SgtblEmployeeNhspensionInfo
    {
        public int Reference { get; set; }
        public short? OfficerOrPractitioner { get; set; }
        public short? CapacityCode { get; set; }
        public double? ContractedHours { get; set; }
        /// <summary>
        /// ContractedHours, Wte, HourlyRate, OfficerSalary and AnnualisedSalary are stored
        /// independently; the class derives none of them from the others, and the short codes here
        /// are not defined in it.
        /// </summary>
        public double? Wte { get; set; }
        public double? HourlyRate { get; set; }
        public double? OfficerSalary { get; set; }
        public double? AnnualisedSalary { get; set; }
        public string Sdnumber { get; set; }
        public short? EmploymentType { get; set; }
        public double? OfficerSalaryAdjustment { get; set; }
        public int? TierNumber { get; set; }
        public short? ContributionBasedOn { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
