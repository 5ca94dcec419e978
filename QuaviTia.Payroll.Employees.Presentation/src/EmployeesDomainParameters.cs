/*
 * Carries the import cache location for the employees domain, set once at construction and exposed
 * read-only.
 */
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class EmployeesDomainParameters : IDomainParameters
    {
        public EmployeesDomainParameters(string importCacheLocation)
        {
            ImportCacheLocation = importCacheLocation;
        }

        public string ImportCacheLocation { get; }
    }
}
