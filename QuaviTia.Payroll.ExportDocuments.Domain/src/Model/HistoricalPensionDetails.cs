/*
 * Carries per-period and to-date pension and APC amounts for one employee reference on one process
 * date.
 */
using System;

namespace QuaviTia.Payroll.ExportDocuments.Domain.Model
{
    public class HistoricalPensionDetails
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public DateTime ProcessDate { get; set; }
        /// <summary>
        /// The amounts are virtual, so a subclass or proxy can override them; Id, Reference and
        /// ProcessDate are not virtual.
        /// </summary>
        public virtual double? PensionIncPerPeriod { get; set; }
        public virtual double? EmployerPensionPerPeriod { get; set; }
        public virtual double? EmployeePensionAPCPerPeriod { get; set; }
        public virtual double? EmployerPensionAPCPerPeriod { get; set; }
        public virtual double? EmployerPensionTD { get; set; }
        public virtual double? EmployeePensionTD { get; set; }
        public virtual double? EmployerAPCTD { get; set; }
        public virtual double? EmployeeAPCTD { get; set; }
    }
}
