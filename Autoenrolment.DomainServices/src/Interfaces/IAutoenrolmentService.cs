using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.Interfaces
{
    /// <summary>
    /// Service interface name for Auto-enrolment services.
    /// </summary>
    public interface IAutoenrolmentService : IDomainService, System.IDisposable
    {
        /// <summary>
        /// Adds the employee auto enrolment history.
        /// </summary>
        /// <param name="employee">The employee.</param>
        /// <param name="pensionScheme">The pension UID.</param>
        /// <param name="logDate">The log date.</param>
        /// <param name="aeType">Type of the ae.</param>
        void AddEmployeeAutoEnrolment(IEmployee employee, PensionSchemeIdentifier pensionScheme, System.DateTime logDate, EmployeeAutoEnrolmentType aeType, System.DateTime? dateCompleted = null);
    }
}
