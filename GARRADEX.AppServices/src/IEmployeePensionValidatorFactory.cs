/*
 * Specializes the generic validator factory for EmployeePension, producing its property
 * validators.
 */
using System.Collections.Generic;
using GARRADEX.DomainServices;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using SDK.CrossCutting.Attribute;

namespace GARRADEX.AppServices
{
    public interface IEmployeePensionValidatorFactory : IValidatorFactory<EmployeePension>
    {
        /// <summary>
        /// Redeclares Create for EmployeePension, tagged None where the base interface tags it
        /// Recursive.
        /// </summary>
        [Dependency(DependencyStrategy.None)]
        ICollection<IPropertyValidator> Create(EmployeePension employeePension);
    }
}
