/*
 * Exposes a settable CompareNetObjects ComparisonResult, a method returning
 * EmployeeDetailPropertyViewModel rows, and a read-only cloned cache PersonDto.
 */
using System.Collections.Generic;
using KellermanSoftware.CompareNetObjects;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    public interface IEmployeePropertiesGenerator
    {
        ComparisonResult Differences { get; set; }

        List<EmployeeDetailPropertyViewModel> GetProperties();

        PersonDto ClonedCacheEmployee { get; }
    }
}
