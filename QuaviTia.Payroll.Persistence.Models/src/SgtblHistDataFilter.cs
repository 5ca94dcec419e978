/*
 * Saves one user's historical data filter. It holds From and To ranges on employee reference,
 * name, process date, department, cost centre and works number, a payment period, and seven sort
 * slots with their order values. ReferenceNavigation links the filter to the SgtblUserNames
 * record.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblHistDataFilter
    {
        public short Reference { get; set; }
        /// <summary>
        /// Each range is a From and To pair of nullable values, so either bound can be left unset.
        /// </summary>
        public int? EmpRefFrom { get; set; }
        public int? EmpRefTo { get; set; }
        public string EmpNameFrom { get; set; }
        public string EmpNameTo { get; set; }
        public DateTime? ProcessDateFrom { get; set; }
        public DateTime? ProcessDateTo { get; set; }
        public string DepartmentFrom { get; set; }
        public string DepartmentTo { get; set; }
        public string CostCentreFrom { get; set; }
        public string CostCentreTo { get; set; }
        public string WorksNoFrom { get; set; }
        public string WorksNoTo { get; set; }
        public int? PaymentPeriod { get; set; }
        /// <summary>
        /// Sort1 through Sort7 pair by number with SortOrder1 through SortOrder7, so keep the pairs
        /// aligned when adding or removing a slot.
        /// </summary>
        public int? Sort1 { get; set; }
        public int? Sort2 { get; set; }
        public int? Sort3 { get; set; }
        public int? Sort4 { get; set; }
        public int? Sort5 { get; set; }
        public int? Sort6 { get; set; }
        public int? Sort7 { get; set; }
        public int? SortOrder1 { get; set; }
        public int? SortOrder2 { get; set; }
        public int? SortOrder3 { get; set; }
        public int? SortOrder4 { get; set; }
        public int? SortOrder5 { get; set; }
        public int? SortOrder6 { get; set; }
        public int? SortOrder7 { get; set; }

        public virtual SgtblUserNames ReferenceNavigation { get; set; }
    }
}
