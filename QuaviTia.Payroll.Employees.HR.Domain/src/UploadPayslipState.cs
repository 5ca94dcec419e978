/*
 * Splits payslips for upload into new and updated lists. Both lists are get-only and created in
 * the constructor, so they are never null.
 */
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    public class UploadPayslipState
    {
        public UploadPayslipState()
        {
            New = new List<OnlinePayslip>();
            Update = new List<OnlinePayslip>();      
        }

        public List<OnlinePayslip> New { get; }

        public List<OnlinePayslip> Update { get; }

        public int Count
        {
            get { return New.Count + Update.Count; }
        }
    }
}
