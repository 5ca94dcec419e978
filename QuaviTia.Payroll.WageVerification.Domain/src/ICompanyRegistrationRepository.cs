using System;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	/// <summary>
	/// Reads the company details that the company is registered with on the wage verification
	/// service.
	/// </summary>
	public interface ICompanyRegistrationRepository : IReadRepository<CompanyRegistration>, IReadRepository<CompanyRegistration, Guid>
	{
	}
}
