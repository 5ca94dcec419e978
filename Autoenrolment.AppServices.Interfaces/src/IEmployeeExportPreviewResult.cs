using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.DataProvision.Interfaces;

namespace Autoenrolment.AppServices.Interfaces
{
    /// <summary>
    /// The employees an export would write, with their validation and the provider file data built
    /// for them.
    /// </summary>
    public interface IEmployeeExportPreviewResult : IResult<ICollection<EmployeeDTO>>
    {
        IFileData FileData { get; set; }
    }
}
