/*
 * An export result that holds ExportDTO items and splits validation results into per-employee ones
 * and others.
 */
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace Autoenrolment.AppServices.Interfaces
{
    public interface IEmployeeExportResult : IResult<ICollection<DTOs.ExportDTO>>
    {
        IEnumerable<IEmployeeValidationResult> EmployeeValidationResults { get;  }
        IEnumerable<IValidationResult> NonEmployeeValidationResults { get;  }
    }
}
