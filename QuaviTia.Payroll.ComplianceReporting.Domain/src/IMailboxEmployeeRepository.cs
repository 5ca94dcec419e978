/*
 * Defines employee queries and updates, each bounded by tax-year dates. Update takes an optional
 * forceRecalc flag that defaults to false.
 */
using System;
using System.Linq;

namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public interface IMailboxEmployeeRepository
    {
        IQueryable<MailboxEmployee> GetAll(DateTime endOfTaxYear);
        IQueryable<MailboxEmployee> GetEmployeeByNiNumber(string niNumber, DateTime startOfTaxYear,
            DateTime endOfTaxYear);

        bool Update(MailboxEmployee mailboxEmployee, DateTime endOfTaxYear, bool forceRecalc = false);
    }
}
