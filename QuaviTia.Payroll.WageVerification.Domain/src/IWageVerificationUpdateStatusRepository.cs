/*
 * Reads employee update statuses, with reference and pay-range filters that return the repository
 * type so they can be chained.
 */
using System;
using System.Linq;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	public interface IWageVerificationUpdateStatusRepository
	{
        IQueryable<EmployeeUpdateStatus> GetAll();

        IWageVerificationUpdateStatusRepository WithEmployeeReference(int reference);

        IWageVerificationUpdateStatusRepository WithinPayRange(DateTime start, DateTime end);
	}
}
