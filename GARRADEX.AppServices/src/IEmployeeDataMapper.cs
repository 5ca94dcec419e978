/*
 * Declares two-way mapping between Employee and EmployeeDTO, and between EmployeeGARRADEXData and
 * GARRADEXEmployeeDTO, as four Map overloads that are chosen by argument type.
 */
using System.Collections.Generic;
using GARRADEX.DomainServices;
using SDK.CrossCutting;
using SDK.CrossCutting.Attribute;
using SDK.DomainServices;
using GARRADEX.AppServices.Interfaces.DTOs;

namespace GARRADEX.AppServices
{
    public interface IEmployeeDataMapper
    {
        [Dependency(DependencyStrategy.Recursive)]
        EmployeeDTO Map(Employee employee);

        [Dependency(DependencyStrategy.Recursive)]
        Employee Map(EmployeeDTO employee, ICommonContext context = null);

        [Dependency(DependencyStrategy.Recursive)]
        GARRADEXEmployeeDTO Map(EmployeeGARRADEXData garradexData, ICollection<PensionTier> tiers);

        [Dependency(DependencyStrategy.Recursive)]
        EmployeeGARRADEXData Map(GARRADEXEmployeeDTO garradexData);
    }
}
