/*
 * Records a notice received against an employee record, with its type, date, optional notes and
 * scheme. ReferenceNavigation points at the related SgtblEmployeeDetails.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblEmployerAenoticeReceived
    {
        public int Reference { get; set; }
        public short NoticeType { get; set; }
        /// <summary>
        /// DateReceived is non-nullable, so it reads as DateTime.MinValue if never set.
        /// </summary>
        public DateTime DateReceived { get; set; }
        public string Notes { get; set; }
        public int? SchemeUsed { get; set; }
        public int Id { get; set; }

        public virtual SgtblEmployeeDetails ReferenceNavigation { get; set; }
    }
}
