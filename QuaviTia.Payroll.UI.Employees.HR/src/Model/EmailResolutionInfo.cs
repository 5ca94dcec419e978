/*
 * Carries the details of a duplicated email address: the current employee's reference and name,
 * the clashing employee's name, every clashing reference, and the address itself.
 */
using System.Collections.Generic;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.SolviVan;
using QuaviTia.Payroll.UI.Employees.HR.Interfaces;

namespace QuaviTia.Payroll.UI.Employees.HR.Model
{
    public class EmailResolutionInfo
    {
        public int Reference { get; set; }
        public string CurrentEmployeeFullName { get; set; }
        public string ClashingEmployeeFullName { get; set; }
        public List<int> ClashingEmployeeReferences { get; set; }
        public string DuplicatedEmail { get; set; }
    }
}
