/*
 * Gives an employee pension access to its current year-to-date record through a data proxy, keyed
 * by the pension's identifier.
 */
namespace GARRADEX.DomainServices
{
    using SDK.DomainServices;
    using SDK.DomainServices.Interfaces;

    public class EmployeePensionNavigation : IEmployeePensionNavigation
    {
        public EmployeePensionNavigation(IEmployeePensionNavigationDataProxy empPenNavDataProxy, IProjectedDomainEntity entity)
        {
            DataProxy = empPenNavDataProxy;
            // The entity must be an EmployeePension. Any other type makes the cast null, and
            // reading TypedUID then throws.
            var employeePension = entity as EmployeePension;
            UID = employeePension.TypedUID;
        }

        public EmployeePensionYTD CurrentPensionYTD()
        {
            return DataProxy.GetCurrentPensionYTD(UID);
        }

        protected IEmployeePensionNavigationDataProxy DataProxy { get; set; }

        private EmployeePensionIdentifier UID { get; set; }
    }
}
