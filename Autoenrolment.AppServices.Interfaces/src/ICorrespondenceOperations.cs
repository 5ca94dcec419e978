using System.Collections.Generic;
using System.ComponentModel;
using SDK.API.Interfaces;
using SDK.API.Interfaces.DTOs;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// A subset of Correspondence operations
    /// </summary>
    /// <remarks>
    /// Also see <see cref="SDK.API.Interfaces.IProfiling"/>, <see cref="SDK.API.Interfaces.IServiceEvents"/>, <see cref="SDK.API.Interfaces.IPessimisticLock"/>
    /// </remarks>
    /// <seealso cref="IAppService"/>
    [Description("Correspondence Operations")]
    public interface ICorrespondenceOperations
    {
        /// <summary>
        /// Gets the employees for correspondence.
        /// </summary>
        /// <returns>IResult EmployeeCorrespondenceDTO Collection</returns>
        IResult<ICollection<EmployeeCorrespondenceDTO>> GetCorrespondenceEmployees();
    }
}
