/*
 * Records how much employment allowance was used in the tax year that ends on TaxYearEnding. The
 * copy constructor lets the claim store serialise any IEmploymentAllowanceClaim through this
 * class.
 */
using System;
using QuaviTia.Payroll.JRS.Infrastructure.Interfaces;

namespace QuaviTia.Payroll.JRS.Infrastructure
{
    public class EmploymentAllowanceClaim : IEmploymentAllowanceClaim
    {
        public EmploymentAllowanceClaim() { }

        public EmploymentAllowanceClaim(IEmploymentAllowanceClaim source)
        {
            // A null source gives an instance with the default date and zero allowance.
            if (source != null)
            {
                TaxYearEnding = source.TaxYearEnding;
                EmploymentAllowanceUsed = source.EmploymentAllowanceUsed;
            }
        }

        #region IEmploymentAllowanceClaim Members

        public DateTime TaxYearEnding { get; set; }
        public Double EmploymentAllowanceUsed { get; set; }

        #endregion
    }
}
