/*
 * Lists payslip report layouts as pairs of key and value strings.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Presentation
{
    public class PayslipReportLayoutsDTO
    {
        public ICollection<KeyValuePair<string, string>> Reports { get; set; }
    }
}
