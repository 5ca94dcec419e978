using System;
using System.Linq;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.WageVerification.Domain
{
	/// <summary>
	/// Interface for the online employee service.
	/// This is used to communicate with the external service (Payroll Online)
	/// in order to read and update employee date.
	/// </summary>
	public interface IOnlineServiceEmployeeRepository : IReadRepository<ServiceEmployeeDetails>, IReadRepository<ServiceEmployeeDetails, Guid>
	{
		/// <summary>
		/// Filters on the stored opt-in flag; true and false each return a different subset.
		/// </summary>
		IQueryable<ServiceEmployeeDetails> WithOptInStatus(bool optInStatus);
	}
}
