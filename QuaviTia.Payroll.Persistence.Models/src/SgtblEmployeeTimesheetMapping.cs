/*
 * Maps an employee reference and a payroll pay type reference to a timesheet pay type identifier,
 * stored in table sgtbl_EmployeeTimesheetMapping.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    [Table("sgtbl_EmployeeTimesheetMapping")]
    public partial class SgtblEmployeeTimesheetMapping
    {
        /// <summary>
        /// The Column attributes bind these properties to the database spellings ID and
        /// TimesheetPayTypeUID.
        /// </summary>
        [Column("ID")]
        public int Id { get; set; }
        public int? EmployeeReference { get; set; }
        public int? PayrollPayTypeReference { get; set; }
        /// <summary>
        /// StringLength caps the identifier at 255 characters.
        /// </summary>
        [Column("TimesheetPayTypeUID")]
        [StringLength(255)]
        public string TimesheetPayTypeUid { get; set; }
    }
}
