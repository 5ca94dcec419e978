using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    /// When implemented, classes can be used to generate common property labels for differences between
    /// employee person in Payroll grid and cache employee person, i.e. to generate the list of readable 
    /// property names that exist in both objects to add in flyout which indicates changes made to the person in payroll.
    /// </summary>
    public interface IPropertyDetailGenerator
    {
        /// <summary>
        /// Returns labels only for properties that exist on both people, taking the payroll person
        /// first and the cached person second, the same order used by IEmployeeComparer.
        /// </summary>
        List<EmployeeDetailPropertyViewModel> GenerateFromPersonDto(PersonDto payrollPerson, PersonDto cachePerson);
    }
}
