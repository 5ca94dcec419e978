using GARRADEX.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using System.Collections.Generic;
using System.ComponentModel;

namespace GARRADEX.AppServices.Interfaces
{
    // App Service descriptor
    [Description("Employee Operations")]
    public interface IEmployeeOperations 
    {
        // Methods
        IResult<ICollection<EmployeeDTO>> GetEmployees(params int[] employeeReferences);

        /// <summary>
        /// The params array allows one, several or no references in a call.
        /// </summary>
        IResult<ICollection<GARRADEXEmployeeDTO>> GetEmployeeGARRADEXData(params int[] employeeReferences);

        /// <summary>
        /// Returns field states for the employee's recalculated data; RecalculateGARRADEXDataAndSave
        /// handles a single employee by reference.
        /// </summary>
        IResult<ICollection<FieldParameters>>RecalculateGARRADEXData(EmployeeDTO employeeDTO);

        IResult UpdateEmployees(ICollection<EmployeeDTO> employeeDTOs);

        IResult RecalculateGARRADEXDataAndSave(int empRef);


    }
}
