/*
 * Read repository for employee payloads keyed by Guid. Its filter methods return an
 * IWageVerificationPayloadRepository, so filters such as WithEmployeeReference and WithinPayRange
 * chain before reading.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	public interface IWageVerificationPayloadRepository : IReadRepository<EmployeePayload>, IReadRepository<EmployeePayload, Guid>
	{
        IWageVerificationPayloadRepository WithEmployeeReference(int reference);

        IWageVerificationPayloadRepository WithEmployeeReferences(IList<int> references);

		IWageVerificationPayloadRepository WithPayDate(DateTime payDate);

		IWageVerificationPayloadRepository WithinPayRange(DateTime start, DateTime end);
	}
}
