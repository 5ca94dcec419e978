/*
 * Validation data carrying an employee's contribution to date, which may be absent.
 */
using SDK.DomainServices.Interfaces;

namespace GARRADEX.DomainServices
{
    public class EmployeePensionValidationData: IValidationData
    {
        public double? EmployeeContributionToDate { get; set; }
    }
}
