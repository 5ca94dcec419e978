/*
 * Describes one forecast entry: which payment changes, how and by how much, with employee and
 * department or cost-centre selection details.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblForecast
    {
        public bool ByDepartment { get; set; }
        public byte EmployeeFilter { get; set; }
        public string DeptCcref { get; set; }
        public int PaymentReference { get; set; }
        /// <summary>
        /// TypeOfChange and AmountOfChange are nullable, so an entry can exist with no change set.
        /// </summary>
        public byte? TypeOfChange { get; set; }
        public double? AmountOfChange { get; set; }
        /// <summary>
        /// StringLength(30) limits PaymentName and NameOfChange to thirty characters.
        /// </summary>
        [StringLength(30)]
        public string PaymentName { get; set; }
        [StringLength(30)]
        public string NameOfChange { get; set; }
        public string DeptCcname { get; set; }
        public string DeptCcuserDefRef { get; set; }
    }
}
