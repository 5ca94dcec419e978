using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.Employees.HR.Domain
{
    /// <summary>
    /// Sorts payroll employee updates, using the ids already held in the Pension Data Service.
    /// </summary>
    public interface IEmployeeUpdateClassifier
    {
        /// <summary>
        /// Process employee updates in Payroll against employee update data from ERM
        /// </summary>
        /// <param name="employeeUpdates">A list of employees from payroll</param>
        /// <param name="existingEmployeeIds">A list of existing employees ids in the Pension Data Service</param>
        EmployeeUpdates ProcessUpdates(IList<Person> employeeUpdates, IList<Guid> existingEmployeeIds);
    }
}
