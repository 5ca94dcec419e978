/*
 * Holds one employee's pension figures for a process date: nullable per-period employee, employer
 * and APC amounts plus matching TD totals. The amount properties are virtual, so a subclass or
 * proxy can override them.
 */
using System;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class HistoricalPensionDetails
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public DateTime ProcessDate { get; set; }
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
