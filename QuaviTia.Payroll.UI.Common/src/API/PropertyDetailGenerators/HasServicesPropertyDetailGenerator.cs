#region

using System.Collections.Generic;
using System.Linq;
using KellermanSoftware.CompareNetObjects;

using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Shared.Presentation;

#endregion

namespace QuaviTia.Payroll.API.PropertyDetailGenerators
{
    /// <summary>
    ///  <see cref="ServiceType" />
    /// </summary>
    public class HasServicesPropertyDetailGenerator : PropertyDetailGeneratorHelper
    {
        /// <summary>
        /// Differences and validation messages go to the base helper and are shared by the single
        /// services row.
        /// </summary>
        public HasServicesPropertyDetailGenerator(ComparisonResult differences, Dictionary<string, string> validationResults)
            : base(differences, validationResults)
        {
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects for the services of an employment<br />
        /// </summary>
        public List<EmployeeDetailPropertyViewModel> GenerateFromEmploymentDto(EmploymentDto payrollItem, EmploymentDto cacheItem, string zone)
        {
            // Null employments on either side pass on as null services. A null edited side then
            // yields no rows.
            return GenerateDisplayProperties(payrollItem?.HasServices, cacheItem?.HasServices, zone);
        }

        /// <summary>
        /// Generates a list of <see cref="EmployeeDetailPropertyViewModel" /> objects to display on Employee details screen<br />
        /// </summary>
        /// <param name="payrollServices">List of services from employee in database</param>
        /// <param name="cacheServices">List of services from employee in cache</param>
        /// <param name="zone">Zone to display</param>
        private List<EmployeeDetailPropertyViewModel> GenerateDisplayProperties(ICollection<ServiceType> payrollServices, ICollection<ServiceType> cacheServices, string zone)
        {
            // No edited services means no row, even when the stored record has services.
            if (cacheServices == null)
            {
                return new List<EmployeeDetailPropertyViewModel>();
            }

            var properties = new List<EmployeeDetailPropertyViewModel>();

            // A missing stored list becomes empty, so the comparison treats every edited service
            // as new rather than failing on null.
            payrollServices = payrollServices ?? new List<ServiceType>();
            // The collection is passed as both owner and value, so the whole set of services
            // appears as one row under the HasServices path.
            var propertyWithType = GetViewModel(payrollServices, payrollServices, cacheServices, cacheServices, $"{zone}.HasServices", zone);
            properties.Add(propertyWithType);

            return properties;
        }
    }
}
