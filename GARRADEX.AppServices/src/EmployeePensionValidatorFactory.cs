/*
 * Builds the property validators for an employee pension from the validation data the pension
 * supplies. A null pension, or one whose validation data is null, yields an empty collection
 * rather than null.
 */
using GARRADEX.DomainServices;
using SDK.API.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using static SDK.AppServices.DTOHelpers;
using SDK.DomainServices.Projections;
using SDK.DomainServices;

namespace GARRADEX.AppServices
{
    /// <summary>
    /// Employee pension validator
    /// </summary>
    public class EmployeePensionValidatorFactory : IEmployeePensionValidatorFactory
    {
        /// <summary>
        /// Create employee pension properties validator
        /// </summary>
        /// <param name="employeePension">The employee pension.</param>
        /// <returns>Property validators</returns>
        public ICollection<IPropertyValidator> Create(EmployeePension employeePension)
        {
            EmployeePensionValidationData employeePensionValidationData = null;

            if (employeePension != null)
            {
                // The cast requires GetValidationData to return an EmployeePensionValidationData;
                // any other non-null type throws InvalidCastException.
                employeePensionValidationData = ((EmployeePensionValidationData)employeePension.GetValidationData());
            }

            Collection<IPropertyValidator> collection = new Collection<IPropertyValidator>();

            if (employeePensionValidationData != null)
            {
                // Only MinValue is set, so the adjustment is bounded below by the employee
                // contribution to date.
                collection.Add(new PropertyValidatorRange
                {
                    Name = "AdjustmentMinValue",
                    MinValue = employeePensionValidationData.EmployeeContributionToDate,
                    Error = string.Empty
                });

            }

            return collection;
        }
    }
}
