/*
 * Holds one loaded entitlement. Its setters are internal, so only this assembly fills it in, and
 * both lookups return the first Services entry with a matching identifier.
 */
using System;
using System.Collections.Generic;

namespace QuaviTiaI.Licensing
{
    public class PayrollEntitlement : IPayrollEntitlement
    {
        public List<IService> Services {get; internal set;}

        public int EmployeeCount { get; internal set; }
        public int CompanyCount { get; internal set; }
        public int UserCount { get; internal set; }
        public PayrollType PayrollType { get; internal set; }
        public string Version { get; internal set; }
        public DateTime SExpiryDate { get; internal set; }

        public bool HasService(ServiceTypes serviceIdentifier)
        {
            // A null Services list gives false instead of throwing.
            return Services?.Find(s => s.Identifier == serviceIdentifier) != null;
        }

        public IService GetService(ServiceTypes serviceIdentifier)
        {
            // Null when Services is null or holds no match.
            var service = Services?.Find(s => s.Identifier == serviceIdentifier);

            return service;
        }
    }
}
