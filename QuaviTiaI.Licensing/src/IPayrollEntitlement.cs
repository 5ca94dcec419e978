/*
 * Read-only view of a payroll licence: its service list, employee, company and user limits,
 * payroll type, version and expiry date, plus lookup of a service by type.
 */
using System;
using System.Collections.Generic;

namespace QuaviTiaI.Licensing
{
    public interface IPayrollEntitlement
    {
        List<IService> Services { get; }

        int EmployeeCount { get; }
        int CompanyCount { get; }
        int UserCount { get; }
        PayrollType PayrollType { get; }
        string Version { get; }
        DateTime SExpiryDate { get; }

        bool HasService(ServiceTypes serviceIdentifier);

        IService GetService(ServiceTypes serviceIdentifier);
    }
}
