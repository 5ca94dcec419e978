using System.Collections.Generic;
using System.Linq;

namespace QuaviTia.Payroll.WageVerification.Domain
{
    /// <summary>
    /// Responsible for getting and setting employee information for wage verification, 
    /// specifically opted in. 
    /// It uses it's own internal database and is not part of the implicitly defined persistence 
    /// framework of the application (all implementations use the same sqlite database).
    /// </summary>
    public interface IWageVerificationEmployeeRepository
    {
        IQueryable<EmployeeConsent> GetAll();

        /// <summary>
        /// Takes a nullable flag so employees with no recorded choice can be asked for as well.
        /// </summary>
        IQueryable<EmployeeConsent> GetAllWithOptInStatus(bool? optedIn);

        /// <summary>
        /// Takes a whole list, so many consents are written in one call.
        /// </summary>
        void Update(List<EmployeeConsent> entities);
    }
}
