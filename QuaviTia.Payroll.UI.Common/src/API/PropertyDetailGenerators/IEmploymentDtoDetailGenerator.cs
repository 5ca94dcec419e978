using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// When implemented, classes can be used to generate common property labels for EmploymentDto to and from Payroll grid,
    /// i.e. to generate the list of readable property names that exist in both objects to add in flyout which indicates
    /// changes made to the person in payroll on the employee employment object.
    /// </summary>
    public interface IEmploymentDtoDetailGenerator
    {
        /// <summary>
        /// The zone string is passed through with the employment pair, so the same generator can
        /// label employment changes for different areas; the payroll DTO comes first and the cache
        /// DTO second.
        /// </summary>
        List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollDto, EmploymentDto cacheDto, string zone);
    }
}
