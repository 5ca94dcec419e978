/*
 * Carries current and increased forecast values for one department or cost-centre reference. Each
 * set splits into total, wages, pension and Ni figures, all nullable.
 */
using System.Diagnostics.CodeAnalysis;

namespace QuaviTia.Payroll.Persistence.Models
{
    [ExcludeFromCodeCoverage]
    public partial class SgtblForecastVar
    {
        public string DeptCcref { get; set; }
        public string DeptCcrefAndName { get; set; }
        public double? CurValTotal { get; set; }
        public double? CurValWages { get; set; }
        public double? CurValPen { get; set; }
        public double? CurValNi { get; set; }
        /// <summary>
        /// The Inc fields mirror the CurVal fields one for one.
        /// </summary>
        public double? IncValTotal { get; set; }
        public double? IncValWages { get; set; }
        public double? IncValPen { get; set; }
        public double? IncValNi { get; set; }
    }
}
