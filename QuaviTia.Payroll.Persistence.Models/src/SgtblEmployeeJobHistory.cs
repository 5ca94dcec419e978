/*
 * Holds one job entry for an employee (title, grade, dates, salary, hours, department, cost centre
 * and contract terms), linked back to SgtblEmployeeDetails through ReferenceNavigation. It repeats
 * several contract fields of that class, such as NoticePeriod and Sspterms, with no link keeping
 * them equal.
 */
using System;

namespace QuaviTia.Payroll.Persistence.Models
{
    /// <summary>
    /// This Entity is for QuaviTia Payroll Database Table SGTblEmployeeJobHistory
    /// </summary>
    public class SgtblEmployeeJobHistory
    {
        public int Instance { get; set; }
        public int Reference { get; set; }
        public string JobTitle { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime? DateTo { get; set; }
        public string Grade { get; set; }
        /// <summary>
        /// Department and CostCentre are int? while DepartmentRef and CostCentreRef hold string
        /// references; both forms can be set independently.
        /// </summary>
        public int? Department { get; set; }
        public int? CostCentre { get; set; }
        public double? YearlySalary { get; set; }
        public bool FullTime { get; set; }
        public double? ContractedHours { get; set; }
        public string Notes { get; set; }
        public string DepartmentRef { get; set; }
        public string CostCentreRef { get; set; }
        public string NoticePeriod { get; set; }
        public string NoticeDetails { get; set; }
        public string EmploymentPeriod { get; set; }
        public string EmploymentDetails { get; set; }
        public string Sspterms { get; set; }
        public string Sspdetails { get; set; }
        public DateTime? EmpPeriodUntilDate { get; set; }
        public short? EmpPeriodDuration { get; set; }
        public string EmpPeriodTimeScale { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
