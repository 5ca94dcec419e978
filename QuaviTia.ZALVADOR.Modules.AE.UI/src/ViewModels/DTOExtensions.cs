/*
 * Tests whether an employee's payroll id, cut to its first 30 characters, equals the given id; a
 * null, empty or whitespace payroll id never matches.
 */
using Autoenrolment.AppServices.Interfaces.DTOs;

namespace AE.UI.ViewModels
{
    public static class DTOExtensions
    {
        public static bool Matches(this EmployeeDTO employee, string alternativeUniqueId)
        {
            string employeePayrollId = employee.PayrollId;
            if (string.IsNullOrWhiteSpace(employeePayrollId) == false)
            {
                // Example: for a 35-character payroll id, only its first 30 characters are
                // compared.
                if (employeePayrollId.Length > 30)
                {
                    employeePayrollId = employeePayrollId.Substring(0, 30);
                }

                if (alternativeUniqueId == employeePayrollId)
                {
                    return true;
                }
            }

            return false;
        }
    }
}
